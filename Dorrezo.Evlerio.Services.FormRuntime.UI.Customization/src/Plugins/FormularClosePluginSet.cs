/*
 * Reminds the user to send a quick-info form before one of the listed forms is closed unprinted,
 * using four hooks registered for every key in the list. The load hook resets two flags and the
 * printing hook marks the form as printed. The abort hook and the tear-down hook both call
 * AskForPrinting, which shows a yes/no dialog only for the Rev1 to Rev4 variants and only when a
 * contract check on the patient passes. If the user answers No, the close is cancelled so the form
 * stays open. Both flags are fields of this one instance, so every form registered here shares
 * them.
 */
using Dsl = Dorrezo.Fxr.Extensibility.Dsl;
using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Extensibility.Dsl;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    public class FormularClosePluginSet : FormPluginSet
    {
        /// <summary>
        /// Each key gets all four hooks below, and every hook is bound to this instance.
        /// </summary>
        private readonly FormResolutionKey[] _FormResolutionKeys = new FormResolutionKey[]
        {
            FormularDefinitions.BKKIxdalinSchnellInfoPatient,
            FormularDefinitions.BKKIxdalinSchnellInfoPatientRev1,
            FormularDefinitions.BKKIxdalinSchnellInfoPatientRev2,
            FormularDefinitions.BKKIxdalinSchnellInfoPatientRev3,
            FormularDefinitions.BKKIxdalinSchnellInfoPatientRev4,
            FormularDefinitions.BKKBYSchnellInfoPatient,
            FormularDefinitions.BKKBYSchnellInfoPatientRev1,
            FormularDefinitions.BKKBYSchnellInfoPatientRev2,
            FormularDefinitions.BKKBYSchnellInfoPatientRev3,
            FormularDefinitions.BKKBYSchnellInfoPatientRev4
        };

        /// <summary>
        /// True once the abort hook has run, which stops the tear-down hook from prompting a second
        /// time.
        /// </summary>
        private bool _alreadyAsked;
        /// <summary>
        /// Set by the printing hook and cleared on load; while true, neither close hook shows the
        /// prompt.
        /// </summary>
        private bool _Printed;

        /// <summary>
        /// The four registrations are independent, and each one adds one hook to every key in
        /// _FormResolutionKeys.
        /// </summary>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            RegisterLoadPlugin(formService);
            RegisterPrintingPlugin(formService);
            RegisterBeforeAbortingPlugin(formService);
            RegisterBeforeTearDownPlugin(formService);
        }

        #region Register the Forms for the Plugin
        private void RegisterLoadPlugin(IFormFactoryService formService)
        {
            // One plugin object is built and cached under every key, so all listed forms call the
            // same handler on this instance.
            var plugin = Dsl.At.FormLoadedPluginPoint()
                .Plugin((Action<FormEventArgs>)OnFormularLoaded);

            foreach (var fk in _FormResolutionKeys)
            {
                formService.CachePlugin(fk, plugin);
            }
        }

        private void RegisterPrintingPlugin(IFormFactoryService formService)
        {
            var plugin = Dsl.At.FormPrintingPluginPoint()
                .Plugin((Action<FormEventArgs>)OnFormularPrinting);

            foreach (var fk in _FormResolutionKeys)
            {
                formService.CachePlugin(fk, plugin);
            }
        }

        private void RegisterBeforeAbortingPlugin(IFormFactoryService formService)
        {
            var plugin = Dsl.At.FormBeforeAbortingPluginPoint()
                .Plugin((Action<FormBeforeAbortingEventArgs>)OnFormularBeforeAborting);

            foreach (var fk in _FormResolutionKeys)
            {
                formService.CachePlugin(fk, plugin);
            }
        }

        private void RegisterBeforeTearDownPlugin(IFormFactoryService formService)
        {
            var plugin = Dsl.At.FormBeforeTearDownPluginPoint()
                .Plugin((Action<FormBeforeTearDownEventArgs>)OnFormularBeforeTearDown);

            foreach (var fk in _FormResolutionKeys)
            {
                formService.CachePlugin(fk, plugin);
            }
        }
        #endregion

        #region Reset falgs
        /// <summary>
        /// Clears both flags so a newly loaded form starts out unprinted and unasked, whatever
        /// state an earlier form left behind.
        /// </summary>
        private void OnFormularLoaded(FormEventArgs args)
        {
            _Printed = false;
            _alreadyAsked = false;
        }
        #endregion

        #region Before Abort
        /// <summary>
        /// Implementation for the Plugin Point FormBeforeAborting.
        /// </summary>
        /// <param name="args">The event arguments.</param>
        private void OnFormularBeforeAborting(FormBeforeAbortingEventArgs args)
        {
            // This is set before the read-only check. Any abort therefore suppresses the tear-down
            // prompt unless the flag is reset below, and that includes read-only forms.
            _alreadyAsked = true;
            if (FormPluginSet.IsFormReadonly(args))
            {
                return;
            }
            // Only a new, not yet printed form can be prompted on abort.
            if (!_Printed && ((FormEventArgs)args).IsNew)
            {
                // A true result means the user answered No in the dialog, so the form stays open
                // and can still be sent.
                if (AskForPrinting(args))
                {
                    // Do not abort now 
                    args.CancelAbort = true;
                    // Clearing the flag lets the later tear-down of the same form ask again if it
                    // is still unprinted then.
                    _alreadyAsked = false;
                }
                else
                {
                    // Do not save
                    args.DontAskForSaving = true;
                }
            }
        }

        private void OnFormularBeforeTearDown(FormBeforeTearDownEventArgs args)
        {
            if (FormPluginSet.IsFormReadonly(args))
            {
                return;
            }
            // The prompt appears here only when the abort hook has not already asked, for example
            // when the form is closed by some route other than abort.
            if (!_Printed && !_alreadyAsked)
            {
                if (AskForPrinting(args))
                {
                    // Do not abort now 
                    args.CancelTearDown = true;
                    // Clearing the flag keeps the prompt active for the next tear-down attempt of
                    // the still-open form.
                    _alreadyAsked = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// The implementtion that is shared by BeforeAbort and before TearDown.
        /// </summary>
        private bool AskForPrinting(FormEventArgs args)
        {
            // The method returns false whenever any condition below fails, and false lets the
            // close go ahead.
            bool result = false; // do not print

            // Only the Rev1 to Rev4 variants of the two form families can reach the dialog. For
            // the unrevised keys the method returns false.
            if (args.Form.UniqueName.Equals(FormularDefinitions.BKKIxdalinSchnellInfoPatientRev1.UniqueName) ||
                args.Form.UniqueName.Equals(FormularDefinitions.BKKIxdalinSchnellInfoPatientRev2.UniqueName) ||
                args.Form.UniqueName.Equals(FormularDefinitions.BKKIxdalinSchnellInfoPatientRev3.UniqueName) ||
                args.Form.UniqueName.Equals(FormularDefinitions.BKKIxdalinSchnellInfoPatientRev4.UniqueName) ||
                args.Form.UniqueName.Equals(FormularDefinitions.BKKBYSchnellInfoPatientRev1.UniqueName) ||
                args.Form.UniqueName.Equals(FormularDefinitions.BKKBYSchnellInfoPatientRev2.UniqueName) ||
                args.Form.UniqueName.Equals(FormularDefinitions.BKKBYSchnellInfoPatientRev3.UniqueName) ||
                args.Form.UniqueName.Equals(FormularDefinitions.BKKBYSchnellInfoPatientRev4.UniqueName))
            {
                // If any of the three objects is missing from the binding context, the condition
                // below is false and no dialog appears.
                IHausarztPlusService hausarztService = args.BindingContext.Get<IHausarztPlusService>();
                IUserManagementService userManagementService = args.BindingContext.Get<IUserManagementService>();
                Patient pat = args.BindingContext.Get<Patient>();

                // The contract check takes the patient, the ID of the selected cost center,
                // today's date and a fixed function code. The dialog appears only when the check
                // returns true.
                if (hausarztService != null && userManagementService != null && pat != null &&
                    hausarztService.CheckPatientContractSoftwareFunction(pat, userManagementService.GetSelectedCostCenter().ID, DateTime.Today, "FORM815"))
                {
                    // The question is asked with Yes and No buttons. Only a No answer makes the
                    // method return true.
                    if (ServiceManager.GetService<IMessageDialogService>().YesNo(SR.Caption_Question,
                       "Sind Sie sicher, dass Sie im vorliegenden Fall keine Schnellinformation an die Krankenkasse senden möchten?"
                         + Environment.NewLine
                         + "Eine frühzeitige Intervention und unterstützende Maßnahmen der Krankenkassen können dazu beitragen, die Krankheitsfolgen zu lindern."
                         + Environment.NewLine + Environment.NewLine
                         + "JA - eine Schnellinformation ist nicht erforderlich (Sie können das Formular auch zu einem späteren Zeitpunkt manuell aufrufen, ausfüllen und versenden)"
                         + Environment.NewLine
                         + "NEIN - ich möchte die Schnellinfo zur Patientenbegleitung versenden", System.Windows.Forms.MessageBoxIcon.Question)
                            == System.Windows.Forms.DialogResult.No)
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Implementation for the Plugin Point FormPrintingPluginPoint.
        /// </summary>
        /// <param name="args">The event arguments.</param>
        private void OnFormularPrinting(FormEventArgs args)
        {
            // Once printing has happened, neither close hook prompts again until the next form
            // load resets the flag.
            _Printed = true;
        }
    }
}
