using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility.Dsl;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    /// <summary>
    /// Diese Pluginset wird verwendet, um "VOR" dem Öffnen eines Laborüberweisungs-Formulars zu pürfen, ob ein aktiver HäVeG-Patient
    /// ausgewählt ist und für den Nutzer Vorgaben zum Ausstellen von Überweisungen hinterlegt sind. Sind Hints vozhanden, dann müssen diese
    /// als Meldung ausgegeben werden.
    /// </summary>
    public class LabReferralPluginSet : FormPluginSet
    {
        /// <summary>
        /// Hier wird das Plugin direkt registiert
        /// </summary>
        /// <param name="formService">Der Service, welcher Methoden zum Anzeigen von UI-Formularen zur Verfügung stellt.</param>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            // Registers the lab referral hook for the Muster10 and Muster10a keys listed below.
            RegisterOnLabReferralLoadedPlugin(formService);
        }

        /// <summary>
        /// This list is separate from the one in KvkValidForQuaterPluginSet. Each set checks the
        /// menu source only against its own keys.
        /// </summary>
        private static readonly FormResolutionKey[] _FormKeys = new FormResolutionKey[]
        {
            FormularDefinitions.Muster10,
            FormularDefinitions.Muster10Rev1,
            FormularDefinitions.Muster10Rev2,
            FormularDefinitions.Muster10Rev3,
            FormularDefinitions.Muster10a,
            FormularDefinitions.Muster10aRev1,
        };

        /// <summary>
        /// Hier wird das Plugin auf dem Context registriert. Das Plugin soll beim ersten Anzeigen der 1. Seite der 
        /// KBV-Formulare aufgerufen werden.
        /// </summary>
        /// <param name="formService">Der Service, welcher Methoden zum Anzeigen von UI-Formularen zur Verfügung stellt.</param>
        private static void RegisterOnLabReferralLoadedPlugin(IFormFactoryService formService)
        {
            // Das neue Plugin erzeugen...
            var plugin =
                At.FormPageChangedPluginPoint().Plugin(OnPageChanged);

            // ...und für jedes Formular registrieren.
            foreach (var formKey in _FormKeys)
                formService.CachePlugin(formKey, plugin);
        }

        /// <summary>
        /// Hier wird die Aktion ausgeführt, um beim Öffnen eines KBV-Formulars die Prüfungen durchzuführen, auf was der 
        /// Benutzer ggf. hinzuweisen ist.
        /// </summary>
        /// <param name="args"></param>
        private static void OnPageChanged(PageChangedEventArgs args)
        {
            // The hint is shown only when the form is opened directly from the menu.
            if (!IsFormLoadedFromRibbon()) return;

            // An empty message means no hint applies, so no dialog is shown.
            var message = GetMessageForActiveHzvPatient(args);
            if (!string.IsNullOrEmpty(message))
                ServiceManager.GetService<IMessageDialogService>().OkInformation(SR.Caption_Information, message, AppRuntime.MainWindow);
        }

        /// <summary>
        /// Hier wird für einen aktiven HäVeG-Patienten geprüft, ob der Benutzer Vorgaben hat, welche Überweisungen er ausstellen darf.
        /// Sind Hinweise vorhanden, dann wird der Text zurückgegeben. Andernfalls ein Leerstring.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private static string GetMessageForActiveHzvPatient(PageChangedEventArgs args)
        {
            // Every required object is read from the form's binding context or the service manager
            // before any check.
            var patient = args.BindingContext.Get<Patient>();
            var ccb = args.BindingContext.Get<CostCenterBase>();
            var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
            // Only an IvSchein qualifies. Any other Schein type gives null through the as cast and
            // ends in the early return.
            var schein = args.BindingContext.Get<Schein>() as IvSchein;

            // Missing context or service is not an error here. The form just opens without a hint.
            if (patient == null || ccb == null || hausarztPlusService == null || schein == null)
            {
                return string.Empty;
            }

            var message = string.Empty;
            // The HzV context must already have been checked and found present, and the Schein
            // must belong to this same patient. Otherwise no hint is shown.
            if (patient != null && patient.hasHzVContextAlreadyChecked && patient.hasHzvContext && schein.PatientId == patient.PatientID)
            {
                // Without a participation there is no contract name to look up.
                if (schein.PatientParticipation != null)
                {
                    // The card comes from the Schein's KvkId. A missing card leads to an empty
                    // string being passed as the IK below.
                    var kvk = patient.GetKvkById(schein.KvkId);
                    var contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(schein.PatientParticipation.IdentifyingContractName);
                    if (contract != null)
                    {
                        // The contract must enable the FORM1447 function for this cost center,
                        // card IK and today's date before any attachment is read.
                        if (contract.hasSoftwareFunction(ccb, "FORM1447", kvk != null ? kvk.IK : string.Empty, DateTime.Today)
                            && contract.Attachments != null)
                        {
                            if (contract.Attachments != null)
                            {
                                // The attachment is looked up for the cost center ID, the card IK
                                // and today's date.
                                var attachement = contract.GetAttachment(100, ccb.ID, kvk != null ? kvk.IK : string.Empty, DateTime.Today);
                                if (attachement != null && attachement.HasHints)
                                {
                                    // Only the text of the first InternalNotification object
                                    // becomes the message.
                                    message = attachement.AOs.Find(p => p.AOType == AttachmentObjectType.InternalNotification).Text;
                                }
                            }
                        }
                    }
                }
            }

            // Returns an empty string when any condition above fails.
            return message;
        }

        /// <summary>
        /// Diese Methode stellt fest, ob die Form aus dem Ribbon heraus heraus geöffnet wurde.
        /// </summary>
        /// <remarks>
        /// Grundsätzlich reicht die Prüfung auf Train oder UniqueName alleine nicht aus, um Formulare als gleich anzusehen.
        /// Hier wird aber ein Sonderfall genutzt. Es wird direkt, ohne zusätzliche Zwischenschritt in der Ribbon-Toolbox
        /// direkt das Formular aufgerufen. 
        /// </remarks>
        /// <returns></returns>
        private static bool IsFormLoadedFromRibbon()
        {
            // Same matching as in KvkValidForQuaterPluginSet, but against this set's smaller key
            // list.
            var formInfoService = ServiceManager.GetService<IFormInfoService>();

            foreach (var formKey in _FormKeys)
            {
                var lastOpenedForm = formInfoService.LastOpenedForm;

                // A null LastOpenedForm counts as no match.
                if (!(lastOpenedForm?.UniqueName.Equals(formKey.UniqueName) ?? false)) continue;

                // The UniqueName alone is not enough. ValidFrom has to match too, so that
                // revisions with the same name stay distinct.
                if (!lastOpenedForm.ValidFrom.Equals(formKey.ValidFrom)) continue;

                // The first matching key decides, using the menu flag of the last opened form.
                return lastOpenedForm.IsLoadedFromMenu;
            }

            return false;
        }
    }
}
