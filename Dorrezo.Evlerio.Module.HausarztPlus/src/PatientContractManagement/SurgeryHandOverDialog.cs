/*
 * Prints one form per patient ID when the user confirms the dialog. On OK,
 * PrintSurgeryHandOverSheet gets its services from ServiceManager and puts the picked date and the
 * entered doctor text into a single DataContext. It then loads each patient and builds a form from
 * a fixed template identifier and validity date. Each form is bound to the patient, the selected
 * cost center and that patient's care provider selection, and is then printed. Printing runs
 * before the base OK handling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
    // Beo's Patient: the patient module's namespace Module.Patient would hide it here.
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

   /// <summary>
   /// Dialog für den Druck der Praxisübergabe-Schreiben
   /// </summary>
   public partial class SurgeryHandOverDialog : DialogBase
   {
      /// <summary>
      /// InitializeComponent creates the controls, and the ID list is kept as given and read only
      /// when OK is pressed.
      /// </summary>
      public SurgeryHandOverDialog(List<long> ids)
      {
         InitializeComponent();
         _IDs = ids;
      }

      private List<long> _IDs;

      private void PrintSurgeryHandOverSheet()
      {
         IFormFactoryService formFactoryService = ServiceManager.GetService<IFormFactoryService>();
         IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
         IPatientManagementService patientManagementService = ServiceManager.GetService<IPatientManagementService>();
         IPrintService printService = ServiceManager.GetService<IPrintService>();


         Cursor = Cursors.WaitCursor;
         // Without a form factory service nothing is printed, yet the OK handling still continues.
         if (formFactoryService != null)
         {
            Patient patient = null;
            DataContext dataContext = new DataContext();

            // Hier VORLAGE hinterlegen!
            string templateIdentifier = "CO_DE_LKK_BY_Praxisuebergabe_Serienbrief";

            // Gültigkeit ab 47.3
            DateTime templateVersion = new DateTime(2016, 10, 1);

            // Both values are set once, so every patient's form is prefilled with the same date
            // and doctor text.
            dataContext.SetData("dtDatum02", dtpDate.Value.ToString("dd.MM.yyyy"));
            dataContext.SetData("txtPraxisnachfolger", tbDoctor.Text);

            foreach (long id in _IDs)
            {
                // Each ID is looked up in turn, and an ID that yields no patient is skipped.
                patient = patientManagementService.GetPatientByID(id, this);
            
            if (patient != null)
            {
               IClientForm formObject = formFactoryService.CreateForm(From
                 .TemplateIdentifiedBy(templateIdentifier, templateVersion)
                 .WithBinding(patient)
                 .WithBinding(userManagementService.GetSelectedCostCenter())
                 .WithBinding(userManagementService.GetCareProviderSelectionValue(patient.PatientID))
                 .WithPrefilledData(dataContext)
                 .PreventSaveAfterPrint());

               formObject.TryPrint();
            }
            }
         }

         Cursor = Cursors.Default;
      }
      /// <summary>
      /// Printing happens only for a non-null, non-empty ID list, and the base OK handling follows
      /// in every case.
      /// </summary>
      protected override void OnOkButtonClick(CancelEventArgs e)
      {
          if (_IDs != null && _IDs.Count > 0)
         {
            this.PrintSurgeryHandOverSheet();
         }

         base.OnOkButtonClick(e);
      }

      protected override void OnCancelButtonClick(EventArgs e)
      {
         base.OnCancelButtonClick(e);
      }
   }
}
