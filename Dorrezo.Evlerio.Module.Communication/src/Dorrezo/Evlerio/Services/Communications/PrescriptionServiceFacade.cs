/*
 * Wraps access to the prescription formular service and to the prescription shown in the
 * application's active view. Construction needs a formular service, taken from ServiceManager by
 * the internal constructor or passed in through the protected one.
 * GetCurrentlyOpenPrescriptionData walks the layout manager to the active sub view and returns its
 * tag as a prescription when the writability check passes.
 */
using System;

using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Client.Services.Medication;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Services.Communications {
    internal class PrescriptionServiceFacade : IDisposable {

        readonly Client.Services.Medication.IPrescriptionFormularService _FormularService;

        /// <summary>
        /// Chains to the protected constructor, so a service missing from ServiceManager meets the
        /// same Guard check as an explicit argument.
        /// </summary>
        internal PrescriptionServiceFacade()
            : this(ServiceManager.GetService<IPrescriptionFormularService>()) {
        }

        protected PrescriptionServiceFacade(Client.Services.Medication.IPrescriptionFormularService formularService) {
            Guard.ArgumentNotNull(formularService, "formularService");
            this._FormularService = formularService;
        }

        internal bool CheckPrescriptionIsConnectorCompatible(Prescription prescription) {
            return false;
        }

        internal bool CheckSubViewIsElectronicWritable(SubView subView) {
            return false;
        }

        /// <summary>
        /// The prescription the active view holds, when that view is one the connector can write
        /// electronically; null otherwise.
        /// </summary>
        internal Prescription GetCurrentlyOpenPrescriptionData() {
            // Each null-conditional step yields null when there is no layout manager, active child
            // window or active sub view, which the next line turns into a null result.
            SubView subView = LayoutManager?.ActiveChildWindow?.ActiveSubView;
            if (subView == null || !CheckSubViewIsElectronicWritable(subView))
                return null;
            // as gives null instead of throwing when the tag holds something other than a
            // Prescription.
            return subView.Tag as Prescription;
        }

        #region IDisposable Members

        public void Dispose() {
            // Nothing to dispose.
        }

        #endregion
    }
}
