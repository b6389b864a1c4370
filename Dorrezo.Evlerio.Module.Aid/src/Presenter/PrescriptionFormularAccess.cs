/*
 * Finds the prescription formular type of the form the user is working in. The form service's last
 * activated form counts only if its InstanceId matches the Key of the active sub view in the
 * layout manager's active child window. Otherwise the form is treated as null, which
 * FormInfoExtensions maps to PrescriptionFormularType.None.
 */
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common.Services;
using PrescriptionFormularType = Dorrezo.Evlerio.Client.Services.Medication.PrescriptionFormularType;
using AppRuntime = Dorrezo.Evlerio.Client.AppRuntime;

namespace Dorrezo.Evlerio.Module.Aid.Presenter
{
    internal class PrescriptionFormularAccess
    {
        internal PrescriptionFormularType GetCurrentPrescriptionFormularType()
        {
            return GetCurrentFormular().GetPrescriptionFormularType();
        }

        private FormInfo GetCurrentFormular()
        {
            FormInfo activeFormular = GetLastActivatedFormular();
            if (GetCurrentSubView().EqualsFormular(activeFormular))
            {
                return activeFormular;
            }

            return null;
        }

        private FormInfo GetLastActivatedFormular()
        {
            return GetFormularService().ActiveForm;
        }

        private SubView GetCurrentSubView()
        {
            return AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
        }

        /// <summary>
        /// Virtual, so a derived class can supply another form info service.
        /// </summary>
        protected virtual IFormInfoService GetFormularService()
        {
            return ServiceManager.GetService<IFormInfoService>();
        }
    }
}
