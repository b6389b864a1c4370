using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility.Dsl;
using System;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    /// <summary>
    /// Diese PluginSet dient zur Einblendung einer Warnung, sofern eine Kranscheinbescheinigung geöffnet werden soll, welche aber innerhalb
    /// des Ausstellungszeitraums ungültig werden würde.
    /// </summary>
    public class KvkValidForQuaterPluginSet : FormPluginSet
    {
        /// <summary>
        /// Here we register the plugin on the fly.
        /// </summary>
        /// <param name="formService">The form factory service.</param>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            // Registration runs once per plugin set, so the page-changed hook is attached to every
            // key in _FormKeys before any form opens.
            RegisterOnKbvFormLoadedPlugin(formService);
        }

        /// <summary>
        /// A form is covered only if its exact UniqueName and ValidFrom pair is listed here. A new
        /// revision of a form needs its own entry or it gets no warning.
        /// </summary>
        private static readonly FormResolutionKey[] _FormKeys = new FormResolutionKey[]
        {
            FormularDefinitions.Muster01, 
            FormularDefinitions.Muster01Rev1, 
            FormularDefinitions.Muster01Rev2, 
            FormularDefinitions.Muster01Rev3, 
            FormularDefinitions.Muster02, 
            FormularDefinitions.Muster02Rev1, 
            FormularDefinitions.Muster04, 
            FormularDefinitions.Muster04Rev1, 
            FormularDefinitions.Muster04Rev2, 
            FormularDefinitions.Muster04Rev3, 
            FormularDefinitions.Muster04Rev4, 
            FormularDefinitions.Muster0502, 
            FormularDefinitions.Muster0502Rev1, 
            FormularDefinitions.Muster06, 
            FormularDefinitions.Muster06Rev1, 
            FormularDefinitions.Muster10, 
            FormularDefinitions.Muster10Rev1, 
            FormularDefinitions.Muster10Rev2, 
            FormularDefinitions.Muster10Rev3, 
            FormularDefinitions.Muster10a, 
            FormularDefinitions.Muster10aRev1, 
            FormularDefinitions.Muster10c, 
            FormularDefinitions.Muster10cRev1, 
            FormularDefinitions.MusterOEGD, 
            FormularDefinitions.MusterOEGDRev1, 
            FormularDefinitions.Muster12, 
            FormularDefinitions.Muster12Rev1, 
            FormularDefinitions.Muster12Rev2, 
            FormularDefinitions.Muster12Rev3, 
            FormularDefinitions.Muster12Rev4, 
            FormularDefinitions.Muster12VALRODEX, 
            FormularDefinitions.Muster12VALRODEXRev1, 
            FormularDefinitions.Muster12VALRODEXRev2, 
            FormularDefinitions.Muster12Rev3_WELDELOR, 
            FormularDefinitions.Muster13, 
            FormularDefinitions.Muster13Rev1, 
            FormularDefinitions.Muster13Rev2, 
            FormularDefinitions.Muster13Rev3, 
            FormularDefinitions.Muster13Rev4, 
            FormularDefinitions.Muster13Neu, 
            FormularDefinitions.Muster14, 
            FormularDefinitions.Muster14Rev1, 
            FormularDefinitions.Muster14Rev2, 
            FormularDefinitions.Muster14Rev3, 
            FormularDefinitions.Muster14Rev4, 
            FormularDefinitions.Muster18, 
            FormularDefinitions.Muster18Rev1, 
            FormularDefinitions.Muster18Rev2, 
            FormularDefinitions.Muster18Rev3, 
            FormularDefinitions.Muster18Rev4, 
            FormularDefinitions.Muster13Phys, 
            FormularDefinitions.Muster13Podo, 
            FormularDefinitions.Muster14Logo, 
            FormularDefinitions.Muster18Ergo, 
            FormularDefinitions.Muster19, 
            FormularDefinitions.Muster19Rev1, 
            FormularDefinitions.Muster39, 
            FormularDefinitions.Muster39Rev2, 
            FormularDefinitions.Muster39Rev3, 
            FormularDefinitions.Muster39Rev4, 
            FormularDefinitions.Muster39Rev5, 
            FormularDefinitions.Muster40, 
            FormularDefinitions.Muster40Rev1, 
            FormularDefinitions.Muster52, 
            FormularDefinitions.Muster52Rev1, 
            FormularDefinitions.Muster56, 
            FormularDefinitions.Muster56Rev1, 
            FormularDefinitions.Muster60, 
            FormularDefinitions.Muster60Rev1, 
            FormularDefinitions.Muster60Rev2, 
            FormularDefinitions.Muster60Rev3, 
            FormularDefinitions.Muster60Rev4, 
            FormularDefinitions.Muster61, 
            FormularDefinitions.Muster61Rev1, 
            FormularDefinitions.Muster61Rev2, 
            FormularDefinitions.Muster61Rev3, 
            FormularDefinitions.Muster61Rev4, 
            FormularDefinitions.Muster62A, 
            FormularDefinitions.Muster62B, 
            FormularDefinitions.Muster62C, 
            // Additional Formulars for plugin set "Ueberweisung"
            new FormResolutionKey("DORREZO_DE_Ueberweisungs_Abrechnungsschein",new DateTime(2008, 7, 1)), 
            new FormResolutionKey("DORREZO_DE_Ueberweisungs_Abrechnungsschein",new DateTime(2009, 7, 1)),
            new FormResolutionKey("DORREZO_DE_Ueberweisungs_Abrechnungsschein",new DateTime(2009, 10, 1)),
            new FormResolutionKey("Entbindung",new DateTime(2008, 7, 1)),
            new FormResolutionKey("DORREZO_DE_Muster14",new DateTime(2008, 7, 1)),
            // Additional Formulars for plugin set "DrugPrescription"
            new FormResolutionKey("DORREZO_DE_RezeptBTM",new DateTime(2006, 1, 1)), 
            new FormResolutionKey("DORREZO_DE_RezeptBTM",new DateTime(2010, 1, 1)), 
            FormularDefinitions.MusterBTMRezept, 
            FormularDefinitions.MusterBTMRezept_Rev1, 
            new FormResolutionKey("DORREZO_DE_RezeptKV",new DateTime(2006, 1, 1)), 
            new FormResolutionKey("DORREZO_DE_RezeptKV",new DateTime(2010, 1, 1)), 
            new FormResolutionKey("DORREZO_DE_RezeptKV",new DateTime(2010, 10, 1)),
            FormularDefinitions.MusterKVRezept, 
            FormularDefinitions.MusterKVRezept_Rev1, 
            FormularDefinitions.MusterKVRezept_Rev2, 
            new FormResolutionKey("GesundheitsUntersuchung",new DateTime(2008, 7, 1)),
            new FormResolutionKey("DORREZO_DE_Gesundheitsuntersuchung_01042009",new DateTime(2009, 4, 1)),
            new FormResolutionKey("GesundheitsUntersuchung",new DateTime(2009, 4, 1)),
            FormularDefinitions.Rezept_SSB, 
            FormularDefinitions.Rezept_SSB_Rev1, 
            // Additional Formulars for plugin set "eDrugPrescription"
            FormularDefinitions.Muster_eRezept, 
            FormularDefinitions.eRezeptPatientCopy, 
            FormularDefinitions.eRezeptPatientCopyRev1
        };

        /// <summary>
        /// Hier wird das Plugin auf dem Kontext registriert. Das Plugin soll beim ersten Anzeigen der 1. Seite der KBV-Formulare aufgerufen
        /// werden.
        /// </summary>
        /// <param name="formService">Der Service, welcher Methoden zum Anzeigen von UI-Formularen zur Verfügung stellt.</param>
        private static void RegisterOnKbvFormLoadedPlugin(IFormFactoryService formService)
        {
            // Das neue Plugin erzeugen...
            var plugin =
                At.FormPageChangedPluginPoint().Plugin(OnPageChanged);

            // ...und für jedes Formular registrieren.
            foreach (var formKey in _FormKeys)
                formService.CachePlugin(formKey, plugin);
        }

        /// <summary>
        /// Hier wird die Aktion ausgeführt, um beim Öffnen eines KBV-Formulars die Prüfungen durchzuführen, auf was der Benutzer ggf. hinzuweisen ist.
        /// </summary>
        /// <param name="args">Bundle welches die Informationen über die Plugin Methode erhält</param>
        private static void OnPageChanged(PageChangedEventArgs args)
        {
            // Only forms opened directly from the menu are checked. The same form opened any other
            // way passes through without a prompt.
            if (IsFormLoadedFromRibbon())
            {
                var kvk = GetPatientsKvk(args);
                
                // Without a patient in the binding context, or without a card, there is nothing to
                // check and the form opens normally.
                if (kvk == null) return;

                // The question is asked only when the card runs out in the early part of the
                // current quarter. Later expiry dates open the form without a prompt.
                if (!BecomesKvkInvalidWithinTheFirstTwoMontOfTheActualQuarter(kvk)) return;

                // Only an explicit No cancels. Yes opens the form as usual.
                if (AskUserOpenForm(kvk).Equals(DialogResult.No))
                {
                    // Setting Handled together with Abort stops the page change, so the form is
                    // not shown after the user declines.
                    args.Handled = true;
                    args.Abort();
                }
            }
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
            // The last-opened form is read from the form info service, not from args.
            var formInfoService = ServiceManager.GetService<IFormInfoService>();

            foreach (var formKey in _FormKeys)
            {
                // LastOpenedForm is compared against each key in turn. The first key matching both
                // name and date decides the result.
                var lastOpenedForm = formInfoService.LastOpenedForm;
                
                // A null LastOpenedForm makes the null-conditional give null, which turns into
                // false, so the key is skipped instead of throwing.
                if (!(lastOpenedForm?.UniqueName.Equals(formKey.UniqueName) ?? false)) continue;

                // Several keys share a UniqueName and differ only by ValidFrom, for example
                // DORREZO_DE_RezeptKV at 2006-01-01, 2010-01-01 and 2010-10-01. The date must
                // match as well.
                if (!lastOpenedForm.ValidFrom.Equals(formKey.ValidFrom)) continue;

                // Whether the menu was the source comes from the stored flag of the matching form.
                return lastOpenedForm.IsLoadedFromMenu;
            }

            // No listed key matched, so the form is treated as not opened from the menu.
            return false;
        }

        private static bool BecomesKvkInvalidWithinTheFirstTwoMontOfTheActualQuarter(KVK kvk)
        {
            var isKvkInvalidForActualQuarter = false;
            // Local machine time decides both the quarter and the comparison with the card date.
            var actDate = DateTime.Now;
            var actQuarter = new Quarter(actDate);
            if (IsKvkValidForTheCurrentQuarter(kvk))
            {
                // The cutoff is two months after the quarter start. A quarter starting on 1 April
                // gives 1 June.
                var endOfFirstTwoMonth = actQuarter.GetStartDate().AddMonths(2);
                // ValidUntil is nullable. A lifted comparison with null is false, so a card
                // without an end date never leads to the prompt. That also keeps the .Value read
                // in AskUserOpenForm from failing.
                if (kvk.ValidUntil >= actDate && kvk.ValidUntil <= endOfFirstTwoMonth)
                    isKvkInvalidForActualQuarter = true;
            }

            return isKvkInvalidForActualQuarter;
        }

        private static bool IsKvkValidForTheCurrentQuarter(KVK kvk)
        {
            // The result starts as true and stays true for a null card or a card without
            // ValidUntil.
            var isKvkInvalid = true;

            if (kvk != null)
            {
                if (kvk.ValidUntil.HasValue)
                {
                    var actQuarter = new Quarter(DateTime.Now);
                    var kvkValidUntil = kvk.ValidUntil.Value;
                    
                    isKvkInvalid = kvkValidUntil <= actQuarter.GetStartDate() && kvkValidUntil >= actQuarter.GetEndDate() ? false : true;
                }
            }
            return isKvkInvalid;
        }

        /// <summary>
        /// Ermittelt die KVK des Patienten aus dem Bindungskontext des Formulars.
        /// </summary>
        /// <param name="args">Informationen über das UI-Formular</param>
        /// <returns>Gefundene KVK des Patienten</returns>
        private static KVK GetPatientsKvk(PageChangedEventArgs args)
        {
            // Stays null when the binding context holds no Patient. The caller then skips the
            // check.
            KVK kvk = null;
           
            // Den aktuellen Patienten holen...
            var patient = args.BindingContext.Get<Patient>();

            // ...und seine KVK bestimmen.
            if (patient != null)
                kvk = patient.GetKvk();

            return kvk;
        }

        /// <summary>
        /// Fragt den Benutzer, ob das Formular trotz bald ungültiger KVK geöffnet werden soll.
        /// </summary>
        /// <param name="kvk">KVK des PAtienten</param>
        /// <returns></returns> 
        private static DialogResult AskUserOpenForm(KVK kvk)
        {
            // The "Y" pattern gives month and year in the current culture, while the surrounding
            // format call uses the invariant culture.
            var message = string.Format(CultureInfo.InvariantCulture, SR.KvkValidForQuaterPluginSet_OpenFormEvenKvkBecomesInvalid,
                kvk.ValidUntil.Value.ToString("Y"));

            var messageDialog = ServiceManager.GetService<IMessageDialogService>();
            // The dialog is owned by the main window, so it blocks the application until the user
            // answers.
            // Yes or No, as returned by the YesNo dialog.
            return messageDialog.YesNo(SR.QuestionDialogCaption, message, MessageBoxIcon.Question, AppRuntime.MainWindow);
        }
    }
}
