using System;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// Interface to the formular service
    /// </summary>
    internal class FormularServiceFacade : IDisposable
    {
        /// <summary>
        /// The form factory service
        /// </summary>
        private readonly IFormFactoryService _FormularFactoryService;
        private readonly Dorrezo.Evlerio.Client.Services.Medication.IPrescriptionFormularService _FormularService;
        private bool _Disposed = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormularServiceFacade"/> class.
        /// </summary>
        /// <param name="prescriptionFormularService">The prescription formular service.</param>
        /// <param name="formularFactoryService">The form factory service.</param>
        internal FormularServiceFacade(Dorrezo.Evlerio.Client.Services.Medication.IPrescriptionFormularService prescriptionFormularService,
                                        IFormFactoryService formularFactoryService)
        {
            Guard.ArgumentNotNull(prescriptionFormularService, "prescriptionFormularService");
            Guard.ArgumentNotNull(formularFactoryService, "formularFactoryService");

            _FormularService = prescriptionFormularService;
            _FormularFactoryService = formularFactoryService;
            // The service holds a reference to this facade through these handlers, so the facade
            // stays reachable and keeps relaying until Dispose removes them.
            _FormularService.FormularEditCanceled += OnFormularServiceFormularEditCanceled;
            _FormularService.FormularSaved += OnFormularServiceFormularSaved;
        }

        /// <summary>
        /// Opens a new btm prescription
        /// </summary>
        /// <returns>an unique identifier</returns>
        internal string OpenNewBtmPrescription()
        {
            // Each Open method passes the service's identifier straight through; the facade keeps
            // no record of the forms it opened.
            return _FormularService.OpenNewBtmPrescription();
        }

        /// <summary>
        /// Opens a new t-recipe prescription
        /// </summary>
        /// <returns>an unique identifier</returns>
        internal string OpenNewTRecipePrescription()
        {
            return _FormularService.OpenNewTRecipePrescription();
        }

        /// <summary>
        /// Opens a new emergency practice fee receipt
        /// </summary>
        /// <returns>an unique identifier</returns>
        internal string OpenNewEmergencyPracticeFeeReceipt()
        {
            return _FormularService.OpenNewEmergencyPracticeFeeReceipt();
        }

        /// <summary>
        /// Opens a new green prescription
        /// </summary>
        /// <returns>an unique identifier</returns>
        internal string OpenNewGreenPrescription()
        {
            return _FormularService.OpenNewGreenPrescription();
        }

        /// <summary>
        /// Opens a new ssb prescription
        /// </summary>
        /// <returns>an unique identifier</returns>
        internal string OpenNewSSBPrescription()
        {
            return _FormularService.OpenNewSSBPrescription();
        }

        /// <summary>
        /// Opens a new hospitalization
        /// </summary>
        /// <returns>an unique identifier</returns>
        internal string OpenNewHospitalization()
        {
            return _FormularService.OpenNewHospitalization();
        }

        /// <summary>
        /// Opens a new kv e prescription
        /// </summary>
        /// <returns>an unique identifier</returns>
        internal string OpenNewKvEPrescription()
        {
            return _FormularService.OpenNewKvEPrescription();
        }

        /// <summary>
        /// Opens a new kv prescription
        /// </summary>
        /// <returns>an unique identifier</returns>
        internal string OpenNewKvPrescription()
        {
            return _FormularService.OpenNewKvPrescription();
        }

        /// <summary>
        /// Opens a new kv classic prescription
        /// </summary>
        /// <param name="dataContext">The data context.</param>
        /// <returns>an unique identifier</returns>
        internal string OpenNewKvClassicPrescription(Dorrezo.Fxr.Foundation.DataContext dataContext)
        {
            // This is the only opener that takes a data context, and it is handed on unchanged
            // without a null check here.
            return _FormularService.OpenNewKvClassicPrescription(dataContext);
        }

        /// <summary>
        /// Opens a new practice fee receipt
        /// </summary>
        /// <returns>an unique identifier</returns>
        internal string OpenNewPracticeFeeReceipt()
        {
            return _FormularService.OpenNewPracticeFeeReceipt();
        }

        /// <summary>
        /// Opens a new private e prescription
        /// </summary>
        /// <returns>an unique identifier</returns>
        internal string OpenNewPrivateEPrescription()
        {
            return _FormularService.OpenNewPrivateEPrescription();
        }

        /// <summary>
        /// Opens a new private prescription
        /// </summary>
        /// <returns>an unique identifier</returns>
        internal string OpenNewPrivatePrescription()
        {
            return _FormularService.OpenNewPrivatePrescription();
        }

        /// <summary>
        /// Opens a new referral
        /// </summary>
        /// <returns>an unique identifier</returns>
        internal string OpenNewReferral()
        {
            return _FormularService.OpenNewReferral();
        }

        /// <summary>
        /// Occurs when [formular edit canceled] [the specified]
        /// </summary>
        /// <summary>
        /// Opens a stored form: the form factory loads it by its id in the patient's record registry
        /// and shows it.
        /// </summary>
        /// <returns>the form's identifier</returns>
        internal string OpenFormular(string formularId)
        {
            IClientForm form = _FormularFactoryService.LoadForm(From.PhrRecordId(long.Parse(formularId, System.Globalization.CultureInfo.InvariantCulture)));
            form.ShowView();
            return formularId;
        }

        /// <summary>
        /// Tells the listeners of the formular service (the open prescription views) that a form was
        /// deleted.
        /// </summary>
        internal void ThrowFormularDeletedEvent(string formularId)
        {
            _FormularService.ThrowFormularDeleted(formularId);
        }

        internal event EventHandler<PrescriptionFormularChangedEventArgs> FormularEditCanceled;
        
        /// <summary>
        /// Occurs when [formular mapping requested] [the specified]
        /// </summary>
        internal event EventHandler<EventArgs> FormularMappingRequested;
        
        /// <summary>
        /// Occurs when [formular saved] [the specified]
        /// </summary>
        internal event EventHandler<PrescriptionFormularChangedEventArgs> FormularSaved;

        /// <summary>
        /// Called when [formular service formular edit canceled].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PrescriptionFormularChangedEventArgs" /> instance containing the event data.</param>
        private void OnFormularServiceFormularEditCanceled(object sender, PrescriptionFormularChangedEventArgs e)
        {
            // Raising an event with no subscribers would throw a NullReferenceException, so it is
            // raised only when a handler is attached.
            if (FormularEditCanceled != null)
            {
                // Subscribers receive this facade as sender instead of the service, and the event
                // args exactly as the service sent them.
                FormularEditCanceled(this, e);
            }
        }
        
        /// <summary>
        /// Called when [formular service formular saved].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PrescriptionFormularChangedEventArgs" /> instance containing the event data.</param>
        private void OnFormularServiceFormularSaved(object sender, PrescriptionFormularChangedEventArgs e)
        {
            if (FormularSaved != null)
            {
                FormularSaved(this, e);
            }
        }

        #region IDisposable members

        public void Dispose()
        {
            Dispose(true);
            // The finalizer has nothing left to do once the handlers are removed, so it is
            // skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// From the finalizer (disposing is false) the handlers are left alone, because the service
        /// may already have been finalized. _Disposed is set on both paths, so a second call does
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_Disposed)
            {
                if (disposing)
                {
                    if (_FormularService != null)
                    {
                        _FormularService.FormularEditCanceled -= OnFormularServiceFormularEditCanceled;
                        _FormularService.FormularSaved -= OnFormularServiceFormularSaved;
                    }
                }
                _Disposed = true;
            }
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="FormularServiceFacade"/> class.
        /// </summary>
        ~FormularServiceFacade()
        {
            // While the service still holds the handlers, this object stays reachable, so the
            // finalizer can only run once the service is unreachable too.
            Dispose(false);
        }
        #endregion
    }
}
