namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Beo.PatientManagement;
    using Security;
    using Common;
    using Contract;
    using Fxr.Elements;
    using Fxr.Foundation;
    using Fxr;
    using Fxr.Extensibility;
    using Fxr.Extensibility.Dsl;
    using Client.Services;

    #endregion

    /// <summary>
    /// Defines plugins for patient header related fxr files.
    /// </summary>
    public class PatientHeaderPluginSet : FormPluginSet
    {
        #region Constants and Fields

        /// <summary>
        /// Replacement IK Number.
        /// </summary>
        private const string AlternativeHealthInsuranceNumber = "108095250";

        /// <summary>
        /// Identifier of the health insurance number Label.
        /// </summary>
        private const string _HealthInsuranceNumberLabelIdentifier = "Kassennummer";

        /// <summary>
        /// Identifier of the Creation Datatimepicker.
        /// </summary>
        private const string _CreationDatePickerIdentifier = "dtpCreated";

        /// <summary>
        /// Identifier of the change patient checkbox.
        /// </summary>
        private const string _ChangePatientCheckBoxIdentifier = "cbWithStamp";

        /// <summary>
        /// Identifier of the practice stamp label.
        /// </summary>
        private const string _PracticeStamp = "lblStamp";

        /// <summary>
        /// <see cref="FormResolutionKey"/> of the A5 patient header form.
        /// </summary>
        private static readonly FormResolutionKey PatientenKopf1 = new FormResolutionKey("Elvodor_DE_PatientenKopf_A5", new DateTime(2011, 4, 1));

        /// <summary>
        /// <see cref="FormResolutionKey"/> of the A6 patient header form.
        /// </summary>
        private static readonly FormResolutionKey PatientenKopf2 = new FormResolutionKey("Elvodor_DE_PatientenKopf_A6", new DateTime(2011, 4, 1));

        /// <summary>
        /// <see cref="FormResolutionKey"/> to store all form IDs that have to be handled by the plugin set.
        /// </summary>
        private readonly FormResolutionKey[] _FormResolutionKeys = new[]
                                                                       {
                                                                           PatientenKopf1,
                                                                           PatientenKopf2
                                                                       };

        /// <summary>
        /// List with all instance IDs that has to be handled by the plugin set.
        /// </summary>
        private readonly IList<string> _FormInstanceIds = new List<string>();

        #endregion

        #region Methods

        /// <summary>
        /// Hooks itself with the form service for the specified keys during loading.
        /// </summary>
        /// <param name="formService">Form service to hook up with.</param>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            // Registration order here only decides the order of the CachePlugin calls; each
            // handler still runs on its own plugin point, so before-saving, validating and saved
            // do not depend on their place in this list.
            RegisterLoadPlugin(formService);
            RegisterClosePlugin(formService);
            RegisterPrintingPlugin(formService);
            RegisterPatientHeaderCheckBoxChangePlugin(formService);
            RegisterBeforeSavingPlugin(formService);
            RegisterValidatingPlugin(formService);
            RegisterOnSavedPlugin(formService);
            base.OnInitialize(formService);
        }

        /// <summary>
        /// Registers the plugin on LoadingEvent.
        /// </summary>
        /// <param name="formService">A reference to the factory</param>
        private void RegisterLoadPlugin(IFormFactoryService formService)
        {
            // The plugins will be created only once (at the first time when it is cached) for every form resolution key
            IPluginContextInstaller plugin = At.FormLoadedPluginPoint()
                .Plugin(OnPatientHeaderLoaded);
            // One installer instance is cached under both header keys, so the load handler is
            // shared by the A5 and A6 forms and must hold no per-form state of its own.
            foreach (FormResolutionKey formResolutionKey in _FormResolutionKeys)
            {
                formService.CachePlugin(formResolutionKey, plugin);
            }
        }

        /// <summary>
        /// Registers the plugin on CloseEvent.
        /// </summary>
        /// <param name="formService">A reference to the factory</param>
        private void RegisterClosePlugin(IFormFactoryService formService)
        {
            // The plugins will be created only once (at the first time when it is cached) for every form resolution key
            IPluginContextInstaller plugin = At.FormDisposingPluginPoint()
                .Plugin(OnPatientHeaderClosed);
            foreach (FormResolutionKey formResolutionKey in _FormResolutionKeys)
            {
                formService.CachePlugin(formResolutionKey, plugin);
            }
        }

        /// <summary>
        /// Registers the plugin on PrintingEvent.
        /// </summary>
        /// <param name="formService">A reference to the factory</param>
        private void RegisterPrintingPlugin(IFormFactoryService formService)
        {
            // The plugins will be created only once (at the first time when it is cached) for every form resolution key
            IPluginContextInstaller plugin = At.FormPrintingPluginPoint()
                .Plugin(OnPatientHeaderPrinting);
            foreach (FormResolutionKey formResolutionKey in _FormResolutionKeys)
            {
                formService.CachePlugin(formResolutionKey, plugin);
            }
        }

        /// <summary>
        /// Registers the plugin on BeforeSavingEvent.
        /// </summary>
        /// <param name="formService">A reference to the factory</param>
        private void RegisterBeforeSavingPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller plugin = At.FormBeforeSavingPluginPoint().Plugin(OnBeforeSaving);

            // Only A6 forms can carry the substitute number, but the before-saving hook is cached
            // for A5 too; HasToReplaceAlternativeIkNumber filters by form name, so A5 saves pass
            // through unchanged.
            formService.CachePlugin(PatientenKopf1, plugin);
            formService.CachePlugin(PatientenKopf2, plugin);
        }

        /// <summary>
        /// Registers the plugin on ValidatingEvent.
        /// </summary>
        /// <param name="formService">The factory service.</param>
        private void RegisterValidatingPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller plugin = At.FormValidatingPluginPoint().Plugin(OnValidating);

            formService.CachePlugin(PatientenKopf1, plugin);
            formService.CachePlugin(PatientenKopf2, plugin);
        }

        /// <summary>
        /// Registers the plugin on SavedEvent.
        /// </summary>
        /// <param name="formService">A reference to the factory</param>
        private void RegisterOnSavedPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller plugin = At.FormSavedPluginPoint().Plugin(OnSaved);

            formService.CachePlugin(PatientenKopf1, plugin);
            formService.CachePlugin(PatientenKopf2, plugin);
        }

        /// <summary>
        /// Registers the plugin on ChangedEvent of the stamp-checkbox.
        /// </summary>
        /// <param name="formService">The factory service.</param>
        private void RegisterPatientHeaderCheckBoxChangePlugin(IFormFactoryService formService)
        {
            // The hook fires only for the checkbox with the stamp identifier; other checkboxes on
            // the header do not trigger it.
            IPluginContextInstaller plugin = At.StateChangedPluginPoint()
                                                .OnCheckbox(_ChangePatientCheckBoxIdentifier)
                                                .Plugin(OnCheckBoxChange);

            formService.CachePlugin(PatientenKopf1, plugin);
            formService.CachePlugin(PatientenKopf2, plugin);
        }

        /// <summary>
        /// This Method will be called, before the form will be saved.
        /// </summary>
        /// <param name="args">Form to save.</param>
        private void OnBeforeSaving(FormEventArgs args)
        {
            ReplaceAlternativeIkNumberIfNecessary(args);
        }

        /// <summary>
        /// This method will be called on the validating event of the form.
        /// </summary>
        /// <param name="args">Current saving event arguments.</param>
        private void OnValidating(FormValidatingEventArgs args)
        {
        }

        /// <summary>
        /// This method will be called on the saved event of the form.
        /// </summary>
        /// <param name="args">Current save event arguments.</param>
        private void OnSaved(FormEventArgs args)
        {
        }

        /// <summary>
        /// This Method will be called when the PatientHeader form was closed.
        /// </summary>
        /// <param name="args">Current EventArguments.</param>
        private void OnPatientHeaderClosed(FormEventArgs args)
        {
            // Removing an id that is not in the list is a no-op, so closing a form that was never
            // added does not throw.
            _FormInstanceIds.Remove(args.Form.InstanceId);
        }

        /// <summary>
        /// This Method will be called when the PatientHeader form was loaded.
        /// </summary>
        /// <param name="args">Current EventArguments.</param>
        private void OnPatientHeaderLoaded(FormEventArgs args)
        {
            // Applying the checkbox rule on load makes the stamp state match a saved or default
            // checkbox value before the user touches it.
            ChangeEnableStateOfTheControls(args);
        }

        /// <summary>
        /// Handles the rules of the patient header.
        /// </summary>
        /// <param name="args">Argument</param>
        /// <param name="form">Form</param>
        /// <param name="patientHeaderMode">Mode, der sich aktuell im PatientHeaderType1 befindet</param>
        private static void HandlePatientHeaderRules(IComponentQueryable args, IForm form, Int32 patientHeaderMode)
        {
        }

        /// <summary>
        /// Check if the given form is a readonly patient header.
        /// </summary>
        /// <param name="formView"><see cref="IFormView" /> instance to check</param>
        /// <returns><c>true</c> if the form is read only or no patient header, <c>false</c> otherwise</returns>
        private bool IsReadOnlyPatientHeaderForm(IFormView formView)
        {
            // The key pairs name and valid-from date, so a header with the same name but another
            // valid-from date counts as foreign here.
            FormResolutionKey key = new FormResolutionKey(formView.UniqueName, formView.ValidFrom);
            foreach (FormResolutionKey resolutionKey in _FormResolutionKeys)
            {
                // key of the form is already registered for the readonly customization
                if (resolutionKey.Equals(key))
                {
                    return formView.IsReadOnly;
                }
            }

            // Any form that is not one of the two headers is treated as read-only.
            return true;
        }

        /// <summary>
        /// Gets called when a form will be printed.
        /// </summary>
        /// <param name="args">EventArgs from the event.</param>
        private void OnPatientHeaderPrinting(FormEventArgs args)
        {
            // The substitute number is written into the label before printing, and it stays there
            // afterwards; OnBeforeSaving must put the real number back, or the substitute would be
            // saved.
            ReplacePatientIkNumberIfNecessary(args);

            // if readonly means: form was not filled, so do not print form
            if (!IsPluginExecutionSuspended && IsFormReadonly(args))
            {
                SuspendPluginExecution();
                // Cancelling marks the tracked instance with PreventFromPrint; if the instance is
                // no longer tracked as alive, nothing is changed and printing goes ahead.
                CancelPrintOfActualForm(args);
                ResumePluginExecution();
            }
        }

        /// <summary>
        /// Replaces the patient ik number with the alternative ik number
        /// if the form is the A6 patient header and the Hausarzt plus contract
        /// of the patient has the software function for Form513 or Form907.
        /// </summary>
        /// <param name="args">Argument</param>
        private static void ReplacePatientIkNumberIfNecessary(FormEventArgs args)
        {
            if (HasToReplacePatientIkNumber(args))
            {
                ChangeHealthInsuranceNumber(args, AlternativeHealthInsuranceNumber);
            }
        }

        /// <summary>
        /// Replaces the alternative ik number with the real patient ik number.
        /// </summary>
        /// <param name="args">Argument</param>
        private static void ReplaceAlternativeIkNumberIfNecessary(FormEventArgs args)
        {
            // The label is compared with the substitute before overwriting, so a number the user
            // or the binding set otherwise is never replaced on save.
            if (HasToReplaceAlternativeIkNumber(args))
            {
                // If the patient is private, has no insurance card data or has an empty IK, the
                // label is set to an empty string rather than kept at the substitute.
                ChangeHealthInsuranceNumber(args, GetPatientIkNumber(args));
            }
        }

        /// <summary>
        /// Indicates if the Patient IK must be replaced.
        /// </summary>
        /// <param name="args">Argument</param>
        /// <returns>True if the IK must be replaced, else false.</returns>
        private static bool HasToReplacePatientIkNumber(FormEventArgs args)
        {
            bool result = false;

            Patient patient = args.Form.BindingContext.Get<Patient>();
            CostCenterBase costCenter = args.Form.BindingContext.Get<CostCenterBase>();
            IHausarztPlusService hausarztService = args.BindingContext.Get<IHausarztPlusService>();

            // Without the service no replacement is done and printing shows the real number.
            if (hausarztService != null)
            {
                // The form-name check comes first, so the contract lookups run only for the A6
                // header; costCenter is dereferenced without a null check, so the cost center must
                // be bound whenever the service is present.
                result =
                    args.Form.UniqueName.Equals(PatientenKopf2.UniqueName)
                    && (hausarztService.CheckPatientContractSoftwareFunction(patient, costCenter.ID, DateTime.Today, false, "FORM513") 
                    || hausarztService.CheckPatientContractSoftwareFunction(patient, costCenter.ID, DateTime.Today, false, "FORM907"));
            }

            return result;
        }

        /// <summary>
        /// Indicates if the alternative ik number must be replaced with the patient ik number.
        /// </summary>
        /// <param name="args">Argument</param>
        /// <returns>True if the alternative IK must be replaced, else false.</returns>
        private static bool HasToReplaceAlternativeIkNumber(FormEventArgs args)
        {
            // A missing label yields an empty string here, which never equals the substitute, so
            // no restore is attempted.
            return args.Form.UniqueName.Equals(PatientenKopf2.UniqueName)
                   && GetCurrentHealthInsuranceNumber(args).Equals(AlternativeHealthInsuranceNumber);
        }

        /// <summary>
        /// Changes the health insurance number of the form.
        /// </summary>
        /// <param name="args">Argument</param>
        /// <param name="number">Number that will be changed.</param>
        private static void ChangeHealthInsuranceNumber(FormEventArgs args, string number)
        {
            Label healthInsuranceNumberLabel = FindByIdAndCast<Label>(args, _HealthInsuranceNumberLabelIdentifier);

            // Forms without the insurer label are left untouched, so both hooks are harmless on a
            // header layout that lacks it.
            if (healthInsuranceNumberLabel != null)
            {
                healthInsuranceNumberLabel.Text = number;
            }
        }

        /// <summary>
        /// Gets the health insurance number currently shown on the form.
        /// </summary>
        /// <param name="args">Argument</param>
        /// <returns>The current health insurance number or an empty string.</returns>
        private static string GetCurrentHealthInsuranceNumber(FormEventArgs args)
        {
            Label healthInsuranceNumberLabel = FindByIdAndCast<Label>(args, _HealthInsuranceNumberLabelIdentifier);

            if (healthInsuranceNumberLabel == null)
            {
                return string.Empty;
            }

            return healthInsuranceNumberLabel.Text;
        }

        /// <summary>
        /// Resumes the printing of the actual form.
        /// </summary>
        /// <param name="args">Argument.</param>
        private void ResumePrintOfActualForm(FormEventArgs args)
        {
            // A tracked instance that is no longer alive is skipped silently rather than looked
            // up.
            if (IsTrackedInstanceAlive(args.InstanceId))
            {
                FindTrackedInstance(args.InstanceId).PreventFromPrint = false;
            }
        }

        /// <summary>
        /// Cancels the printing of the actual form.
        /// </summary>
        /// <param name="args">Argument.</param>
        private void CancelPrintOfActualForm(FormEventArgs args)
        {
            if (IsTrackedInstanceAlive(args.InstanceId))
            {
                FindTrackedInstance(args.InstanceId).PreventFromPrint = true;
            }
        }

        /// <summary>
        /// Gets called when the state of the stamp checkbox changed.
        /// </summary>
        /// <param name="args">EventArgs.</param>
        private void OnCheckBoxChange(ValueUpdateArgs<bool> args)
        {
            ChangeEnableStateOfTheControls(args);
        }

        /// <summary>
        /// Method to show or hide the practice stamp depending on the stamp checkbox.
        /// </summary>
        /// <param name="args">Argument.</param>
        private static void ChangeEnableStateOfTheControls(IComponentQueryable args)
        {
            CheckBox stampCheckBox = FindByIdAndCast<CheckBox>(args, _ChangePatientCheckBoxIdentifier);
            // The date picker lookup result is discarded; removing the call does not change the
            // stamp logic.
            FindByIdAndCast<DateTimePicker>(args, _CreationDatePickerIdentifier);
            Label practiceStamp = FindByIdAndCast<Label>(args, _PracticeStamp);

            // A missing checkbox leaves the stamp as designed; with the checkbox present the stamp
            // label must exist, since it is used without a null check.
            if (stampCheckBox != null)
            {
                if (stampCheckBox.Checked)
                {
                    // Visible and PrintIt are set together so the screen and the printout always
                    // agree about the stamp.
                    practiceStamp.Visible = true;
                    practiceStamp.PrintIt = true;
                    return;
                }

                practiceStamp.Visible = false;
                practiceStamp.PrintIt = false;
            }
        }

        /// <summary>
        /// Changes the visible state of the form. (DropDown only, for example)
        /// </summary>
        /// <param name="queryable">Entry point to fxr dll.</param>
        /// <param name="visible">Visible</param>
        private void ChangeVisibleStateOfForm(IComponentQueryable queryable, bool visible)
        {
            // The combo box is looked up only after ContainsElement confirms it, because the cast
            // result is used without a null check.
            if(ContainsElement(queryable, "aaa"))
            {
                FindByIdAndCast<ComboBox>(queryable, "aaa").Visible= visible;
            }
        }

        /// <summary>
        /// Decides whether the data of the given form should be abolished.
        /// </summary>
        /// <param name="queryable">FormEventArgs to access form and samples</param>
        /// <returns>Whether the data should be abolished or not.</returns>
        private bool AskUserToAbolishData(IComponentQueryable queryable)
        {
            return true;
        }

        /// <summary>
        /// Indicates if plugin execution is suspended.
        /// </summary>
        private bool IsPluginExecutionSuspended { get { return _Suspend; } }

        /// <summary>
        /// Flag for suspending the plugin execution.
        /// </summary>
        private bool _Suspend = false;

        /// <summary>
        /// Suspends the event and plugin logic for this plugin;
        /// </summary>
        private void SuspendPluginExecution()
        {
            _Suspend = true;
        }

        /// <summary>
        /// Continues the event and plugin logic for this plugin;
        /// </summary>
        private void ResumePluginExecution()
        {
            _Suspend = false;
        }

        /// <summary>
        /// Gets the patient ik number.
        /// </summary>
        /// <param name="args">Event Arguments.</param>
        /// <returns>Patient IK number.</returns>
        private static string GetPatientIkNumber(FormEventArgs args)
        {
            Patient patient = null;

            if (args.BindingContext != null)
            {
                patient = args.BindingContext.Get<Patient>();
                args.BindingContext.Get<CostCenterBase>();
            }

            String healthInsuranceIkNumber = String.Empty;
            // Private patients always get an empty IK, even if card data exists.
            if (patient != null && !patient.IsPrivatePatient)
            {
                // health insurance info must be existent for non-privat patients
                KVK healthInsuranceInfo = patient.GetKvk();
                if (healthInsuranceInfo != null)
                {
                    healthInsuranceIkNumber = (!String.IsNullOrEmpty(healthInsuranceInfo.IK) ?
                                                    healthInsuranceInfo.IK :
                                                    String.Empty);
                }
            }

            return healthInsuranceIkNumber;
        }

        /// <summary>
        /// Prueft, ob eine Textbox sichtbar sein muss.
        /// </summary>
        private void MakeTextBoxVisibleIfNecessary(IComponentQueryable queryable)
        {
            TextBox txt_irgendWas = FindByIdAndCast<TextBox>(queryable, "MeineTextBox");

            if (txt_irgendWas != null)
            {
                if (!String.IsNullOrEmpty(txt_irgendWas.Text))
                {
                    ChangeVisibleStateOfTextBox(queryable);
                }
            }
        }

        /// <summary>
        /// Toggles the visibility of the text box and clears it when hidden.
        /// </summary>
        private static void ChangeVisibleStateOfTextBox(IComponentQueryable args)
        {
            TextBox txt_irgendWas = FindByIdAndCast<TextBox>(args, "MeineTextBox");

            if (txt_irgendWas != null)
            {
                // Each call flips the box; hiding it also clears its text, so a hidden value is
                // never kept.
                txt_irgendWas.Visible = !txt_irgendWas.Visible;
                if (!txt_irgendWas.Visible)
                {
                    txt_irgendWas.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Registers the plugin that adds the change radio button on loading.
        /// </summary>
        private void RegisterRadioButton(IFormFactoryService formService)
        {
            // The plugins will be created only once (at the first time when it is cached) for every form resolution key
            IPluginContextInstaller plugin = At.FormLoadedPluginPoint()
                .Plugin(AddChangeRadioButton);

            formService.CachePlugin(PatientenKopf1, plugin);
            formService.CachePlugin(PatientenKopf2, plugin);
        }

        /// <summary>
        /// Gets called when the change radio button was clicked.
        /// </summary>
        private void OnChangeRadioButtonMode(MouseArgs args)
        {
            if (!IsPluginExecutionSuspended)
            {
                SuspendPluginExecution();
                if (AskUserToAbolishData(args))
                {
                    ChangeVisibleStateOfForm(args, true);
                    ChangeEnableStateOfRadioButton(args);
                }
                ResumePluginExecution();
            }
        }

        /// <summary>
        /// Enables the radio button.
        /// </summary>
        private static void ChangeEnableStateOfRadioButton(IComponentQueryable args)
        {
            RadioButton radioButton = FindByIdAndCast<RadioButton>(args, "RadioButton");

            if (radioButton != null)
            {
                // Enabled is set just before the check, so the branch that unchecks the button
                // does not run.
                radioButton.Enabled = true;
                if (!radioButton.Enabled)
                {
                    radioButton.Checked = false;
                }
            }
        }

        /// <summary>
        /// Adds the change radio button to the design part of the form.
        /// </summary>
        private void AddChangeRadioButton(FormEventArgs args)
        {
            // find the design part of the form
            Part formPart = args.FindAndCast<Part>(
                c => c is Part);

            if (formPart != null)
            {
                FormElement button = CreateChangeRadioButton();
                button.AddPlugin(FormElementPluginPoints.MouseClick.ToString(), new LamdaPlugin<MouseArgs>(OnChangeRadioButtonMode));

                // The button goes in two places before the end of the part, so the last two
                // elements stay after it; a part with fewer than two elements would give a
                // negative index.
                formPart.Insert(formPart.Count - 2, button);
            }
        }

        /// <summary>
        /// Creates the change radio button.
        /// </summary>
        private static RadioButton CreateChangeRadioButton()
        {
            RadioButton radioButton = new RadioButton("aaa");
            radioButton.BeginInit();
            radioButton.Text = "aaa";
            radioButton.Location = new Point(100, 100);
            radioButton.Size = new Size(120, 26);
            // The button is a screen-only control and is kept out of the printout.
            radioButton.PrintIt = false;
            radioButton.EndInit();

            return radioButton;
        }

        #endregion
    }
}
