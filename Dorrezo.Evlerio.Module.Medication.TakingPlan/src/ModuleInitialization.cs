/*
 * Registers a client service for medication taking plans and a ribbon button that opens one, but
 * only when the license function is present and a UI service exists. InitializeModule must run
 * first, since the button's command handler finds the plan service through the service manager
 * where initialization registered it. The handler looks up the current patient's newest BMP, or
 * the newest MEP only when no BMP is found, and asks whether to open it. On No, on a failed load,
 * or when no plan exists, it goes on to reuse or create a plan view inside the active patient
 * document window.
 */
using System;
using System.Windows.Forms;

using Dorrezo.Common;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;

using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.DocumentView;
using static Dorrezo.Evlerio.Client.AppRuntime;

namespace Dorrezo.Evlerio.Module.Medication.TakingPlan
{
    public class ModuleInitialization : IModule
    {
        /// <summary>
        /// Set in InitializeModule and used there to get the button and bind its command; it stays
        /// null when the license check returns early.
        /// </summary>
        private IUIService _UiService;

		public void InitializeModule()
        {
            // Without this license function nothing is registered, so no button or command exists
            // and OpenTakingPlan cannot be reached from the ribbon.
            if ((FeatureProvider.hasFunction(AppClientLicenseFunction.Medication_TakingPlan)) == false)
                return;
            // The assignment stores the UI service and tests it in one step, so the plan service
            // is registered only after both checks pass.
            if ((_UiService = Dorrezo.Common.Services.ServiceManager.GetService<IUIService>()) == null)
                return;

            // register take-plan service
            ServiceManager.AddService<ITakingPlanClientService>(new TakingPlanClientService());

            // instantiate the ui button.
            // Use a custom named ribbon gallery.
            UIButton btnMedicationTakingPlan =
                _UiService.GetButton("ribbon.HP.OpenMedicationTakingPlan", "ribbon.patient.subviewcalls", true);

            btnMedicationTakingPlan.Text = SR.CommandButton_OpenTakingPlan_Caption;
            btnMedicationTakingPlan.DefaultTooltip = SR.TakingPlanView_Caption;
            btnMedicationTakingPlan.SmallImage = SR.Medikamentenplan_16x16;
            btnMedicationTakingPlan.LargeImage = SR.Medikamentenplan_32x32;
            // Binding the named command to OpenTakingPlan is what makes a click on the button run
            // the handler.
            btnMedicationTakingPlan.LinkedCommand = _UiService.BindCommand("HausarztPlus.Medication.TakingPlan", OpenTakingPlan);
        }
        /// <summary>
        /// opens the most recent plan of the current patient or creates a new one.
        /// </summary>
        private void OpenTakingPlan(object sender, CommandEventArgs e)
        {
            // -1 marks "no plan found"; any ID of zero or less counts as absent. These two values
            // later decide whether an open plan view is kept or replaced.
            long bmpID = -1;
            long mepID = -1;

            ITakingPlanClientService tps = ServiceManager.GetService<ITakingPlanClientService>();
            if (tps != null)
            {
                IPatientRecordService prs = ServiceManager.GetService<IPatientRecordService>();
                // Stays -1 when there is no patient record service, and both plan IDs then stay -1
                // too, so control goes straight to the view code.
                long patientID = -1;
                if (prs != null)
                {
                    patientID = prs.CurrentPatient.PatientID;
                    bmpID = tps.GetMostRecentBMPIdByPatient(patientID);
                    // The MEP lookup runs only when no BMP is found, so a BMP always takes
                    // priority; for example, bmpID 0 leads to an MEP query.
                    if (bmpID <= 0)
                        mepID = tps.GetMostRecentMEPForPatient(patientID);
                }
                if (bmpID > 0)
                {
                    DialogResult res = MessageBox.Show("Möchten Sie den neuesten vorhandenen BMP öffnen? \r" +
                        "(Klick auf NEIN erstellt einen neuen BMP)", "Vorhandener BMP gefunden", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if(res == DialogResult.Yes)
                    {
                        // A successful open ends the handler. On failure a warning is shown and
                        // control falls through with bmpID still positive, so an open plan view is
                        // replaced below.
                        if (tps.OpenBMPFromID(bmpID, patientID))
                            return;
                        else
                            MessageBox.Show("Der vorhandene Plan ist beschädigt und kann nicht geladen werden. Es wird daher ein neuer Plan erstellt.",
                                "Plan beschädigt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (mepID > 0)
                {
                    DialogResult res = MessageBox.Show("Möchten Sie den neuesten vorhandenen MEP öffnen? \r" +
                        "(Klick auf NEIN erstellt einen neuen MEP)", "Vorhandener MEP gefunden", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (res == DialogResult.Yes)
                    {
                        // An MEP is not opened by its ID: its XML carrier is fetched from the plan
                        // service and parsed into a BMPlan, then opened the same way as a BMP.
                        var ws = Dorrezo.Common.Services.ServiceManager.GetService<ITakingPlanService>();
                        string xmlCarr = ws.GetXMLCarrierFromMEP(mepID);
                        // A null or empty carrier is treated as a damaged plan and falls through
                        // to creating a new one.
                        if (string.IsNullOrEmpty(xmlCarr))
                            MessageBox.Show("Der vorhandene Plan ist beschädigt und kann nicht geladen werden. Es wird daher ein neuer Plan erstellt.",
                                "Plan beschädigt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        else
                        {
                        var hp =  BMPlan.FromXmlCarrier(xmlCarr);
                        if (tps.OpenBMP(hp, patientID))
                            return;
                        else
                            MessageBox.Show("Der vorhandene Plan ist beschädigt und kann nicht geladen werden. Es wird daher ein neuer Plan erstellt.",
                                "Plan beschädigt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                         }
                    }
                }
            }
            
            // if it does not exists already, open it with as new.
            if (LayoutManager.ActiveChildWindow != null &&
                LayoutManager.ActiveChildWindow.Document != null &&
                LayoutManager.ActiveChildWindow.Document.DocumentId.IndexOf("PatientDocument") != -1)
            {
                // Reached only when the active child window holds a document whose ID contains
                // PatientDocument; otherwise the click ends without showing any view.
                SubView subview;
                // An already open plan view is reused and only activated, so a second click never
                // adds a duplicate view or discards its state; after a No to an existing plan (or
                // one that failed to load) it is removed first, with its save prompt, as the
                // question promised a new plan, and stays only if the user cancels there.
                if (LayoutManager.ActiveChildWindow.Document.Views.ContainsKey("Medication.TakingPlan.View.Plan")
                    && ((bmpID <= 0 && mepID <= 0) || !LayoutManager.ActiveChildWindow.RemoveSubView("Medication.TakingPlan.View.Plan")))
                {
                    // The existing view is reused with its current content.
                    subview = LayoutManager.ActiveChildWindow.Document.Views["Medication.TakingPlan.View.Plan"];
                }
                else
                {
                    // A fresh view starts an empty plan before it is added under the same key that
                    // the lookup above checks.
                    subview = new BMPView();
                    ((BMPView)subview).CreateNewBMPlan();
                    LayoutManager.ActiveChildWindow.AddSubView("Medication.TakingPlan.View.Plan",
                                                               subview, SR.TakingPlanView_Caption);
                }
                // Runs in both branches, so a reused view is brought to the front just like a new
                // one.
                LayoutManager.ActiveChildWindow.ActivateSubView("Medication.TakingPlan.View.Plan");
            }
        }
    }
}
