/*
 * Decides whether the detail view shows a practice fee and, when it does, fills the fee label from
 * the practice fee service. The constructor stores the view and both services; GetPracticeFeePaid
 * reads the selected cost center and the patient's fee records, then writes text, color and
 * tooltip back to the view. Dispose clears the stored references.
 */
using System;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Patient
{
    using System.Drawing;

    using Beo.Accounting.PracticeFeeManagement;
    using Beo.PatientManagement;
    using Beo.ScheinManagement;

    /// <summary>
    /// Presenter of the selected patient detail view
    /// </summary>
    internal class SelectedPatientDetailPresenter : ISelectedPatientDetailPresenter
    {
        #region fields

        private ISelectedPatientDetailView _View;
        private IPracticeFeeService _PracticeFeeService;
        private IUserManagementService _UserManagementService;

        #endregion

        #region c'tor

        public SelectedPatientDetailPresenter(ISelectedPatientDetailView view, IPracticeFeeService practiceFeeService, IUserManagementService userManagementService)
        {
            this._View = view;

            this._PracticeFeeService = practiceFeeService;
            this._UserManagementService = userManagementService;
        }

        #endregion

        #region methods

        public void GetPracticeFeePaid(Schein schein, KVK kvk, PatientData patientData)
        {
            // With no patient data the method returns before touching the view, so the fee area
            // keeps its previous visibility and text.
            if (patientData == null)
                return;

            string practiceFeeText = string.Empty;
            string practiceFeeStatus = string.Empty;
            bool enableNoPracticeFee = false;
            Color practiceFeeColor = Color.Black;

            // Only quarters before this cutoff show a fee; any later quarter hides the fee area.
            if (kvk.Quarter < new DateTime(2013, 01, 01))
            {
                this._View.ShowPracticeFee(true);

                PracticeFee practiceFee = null;

                // The first fee whose ScheinId matches wins; if none matches, practiceFee stays
                // null and is still passed to the service.
                foreach (PracticeFee pFee in patientData.PracticeFee)
                {
                    if (pFee.ScheinId == schein.ScheinId)
                    {
                        practiceFee = pFee;
                        break;
                    }
                }

                Dorrezo.Evlerio.Security.CostCenterBase costCenter = this._UserManagementService.GetSelectedCostCenter();

                long costCenterID = costCenter.ID;

                practiceFeeStatus = this._PracticeFeeService.GetPracticeFeeStatus(practiceFee, patientData.Patient, costCenterID, kvk, schein, out practiceFeeColor, out practiceFeeText, out enableNoPracticeFee);

                // The returned status string is the label text; the out text is its tooltip.
                this._View.LabelPracticeFeeText = practiceFeeStatus;
                this._View.LabelPracticeFeeColor = practiceFeeColor;
                this._View.LabelPracticeFeeToolTip = practiceFeeText;
            }
            else
            {
                this._View.ShowPracticeFee(false);
            }
        }

        /// <summary>
        /// Only drops the references; the view and services themselves are not disposed here.
        /// </summary>
        internal void Dispose()
        {
            this._View = null;
            this._PracticeFeeService = null;
            this._UserManagementService = null;
        }

        #endregion
    }
}
