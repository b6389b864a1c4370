namespace Dorrezo.Evlerio.Module.Medication.Facades
{
    using System;
    using Client.Services;
    using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
    using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;
    using Dorrezo.Common;
    using Dorrezo.Common.Diagnostics;

    /// <summary>
    /// Implements a Facade for the MedicationRebatesService.
    /// </summary>
    internal class MedicationRebatesServiceFacade : IDisposable
    {
        /// <summary>
        /// Stores a reference to the medication rebates task.
        /// </summary>
        private IMedicationRebatesService _MrTask;

        /// <summary>
        /// Initializes a new instance of the <see cref="MedicationRebatesServiceFacade" /> class.
        /// </summary>
        /// <param name="mrTask">The task to use.</param>
        internal MedicationRebatesServiceFacade(IMedicationRebatesService mrTask)
        {
            Guard.ArgumentNotNull(mrTask, "mrTask");
            this._MrTask = mrTask;
        }

        /// <summary>
        /// Processes rebates for given packages.
        /// </summary>
        /// <param name="pdResult">The packages.</param>
        /// <param name="patientID">The patient id.</param>
        /// <param name="referenceDate">The reference date (usually onVoDate).</param>
        /// <param name="serviceContext">The service context to use.</param>
        /// <returns>The package data result.</returns>
        internal PackageDataResult ProcessRebates(
            PackageDataResult pdResult,
            long patientID,
            DateTime referenceDate,
            Presenter.IMedicationServiceContext serviceContext)
        {
            // The patient ID argument is not used; the request takes the patient from the service
            // context.
            Guard.ArgumentNotNull(pdResult, "pdResult");
            Guard.ArgumentNotNull(serviceContext, "serviceContext");

            ProcessRebatesResponse result;
            try
            {
                result =
                    this._MrTask.ProcessRebates(
                            new ProcessRebatesRequest
                                {
                                    Packages = pdResult,
                                    PatientID = serviceContext.PatientID,
                                    ReferenceDate = referenceDate
                                });
            }
            catch (Exception ex)
            {
                // The failure is logged and then wrapped, so callers only need to handle
                // RebatesException.
                Log.Error(ex.Message, ex);
                throw new RebatesException("processing medication rebates failed:" + ex.Message, ex);
            }

            // The result must hold exactly as many packages as were sent, so positions still line
            // up with the input. Any other count is treated as a failure.
            if (result == null || result.State == ResultCode.RebateServiceInitializationFailed
                || result.State == ResultCode.RebatesProcessingFailed || result.Packages == null
                || result.Packages.Count != pdResult.Count)
            {
                // The service's own message is used when it gives one; otherwise a generic text is
                // used.
                throw new RebatesException(
                    (result == null || string.IsNullOrEmpty(result.ErrorMessage))
                        ? "processing medication rebates failed"
                        : result.ErrorMessage);
            }

            return result.Packages;
        }

        /// <summary>
        /// Provides a way to DisposeClose resources.
        /// </summary>
        public void Dispose()
        {
            this._MrTask = null;
        }
    }
}
