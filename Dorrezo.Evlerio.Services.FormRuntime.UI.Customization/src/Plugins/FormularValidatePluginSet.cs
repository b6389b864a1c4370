/*
 * Attaches mandatory-field checks and value copying to every form listed in
 * FormularDefinitions.Formular_ValidateFormFields. OnInitialize caches three kinds of plugins
 * under each form key. A before-saving hook gathers empty non-mandatory entries into one warning
 * dialog, and a validating hook records errors on mandatory entries and sub-field groups.
 * State-changed hooks copy a changed control's value to the controls named in its
 * DuplicateToFieldKey. Each handler finds the definition whose UniqueName and ValidFrom both equal
 * the running form's, and HasValue decides per element type whether a field counts as filled; no
 * state is kept between calls.
 */
using System;

using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Foundation;
using ExtensibilityDsl = Dorrezo.Fxr.Extensibility.Dsl;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    /// <summary>
    /// Representing the plugin set, which is used to validate the forms defined in "FormularDefinitions.Formular_ValidateFormFields"
    /// </summary>
    public class FormularValidatePluginSet : FormPluginSet
    {
        /// <summary>
        /// Occurs when the plugin's have to be initialized.
        /// </summary>
        /// <param name="formService">The IFormFactoryService that is the context for the initialization.</param>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            // The three registrations are independent of each other. Each walks the whole
            // definition list again and caches its installers under every form key, so a form
            // missing from that list gets none of the plugins from this set.
            this.RegisterBeforeSavingPlugin(formService);

            this.RegisterValidatingPlugin(formService);

            // State-changed hooks are registered per watched field rather than per form, so each
            // field with copy targets adds its own installer to the cache.
            this.RegisterStateChangedPlugin(formService);
        }

        /// <summary>
        /// Registers the before saving plugin of form to cache.
        /// </summary>
        /// <param name="formService">The form service, which contains the form</param>
        private void RegisterBeforeSavingPlugin(IFormFactoryService formService)
        {
            // A single installer wraps OnBeforeSaving and is cached under every listed form key.
            // The handler itself works out which definition applies by comparing the form's
            // UniqueName and ValidFrom.
            IPluginContextInstaller beforeSavingPlugin = ExtensibilityDsl.At.FormBeforeSavingPluginPoint().Plugin(this.OnBeforeSaving);

            foreach (FormFields formField in FormularDefinitions.Formular_ValidateFormFields)
            {
                formService.CachePlugin(formField.FormKey, beforeSavingPlugin);
            }
        }

        /// <summary>
        /// Registers the validating plugin of form to cache.
        /// </summary>
        /// <param name="formService">The form service, which contains the form</param>
        private void RegisterValidatingPlugin(IFormFactoryService formService)
        {
            // As with the before-saving hook, one installer for OnValidating is shared by all
            // listed form keys.
            IPluginContextInstaller duplicateContentPlugin = ExtensibilityDsl.At.FormValidatingPluginPoint().Plugin(this.OnValidating);

            foreach (FormFields formField in FormularDefinitions.Formular_ValidateFormFields)
            {
                formService.CachePlugin(formField.FormKey, duplicateContentPlugin);
            }
        }

        /// <summary>
        /// Registers the state changed plugin of form to cache.
        /// </summary>
        /// <param name="formService">The form service, which contains the form</param>
        private void RegisterStateChangedPlugin(IFormFactoryService formService)
        {
            // copy content from one field to another
            foreach (FormFields formField in FormularDefinitions.Formular_ValidateFormFields)
            {
                foreach (FormField field in formField.Fields)
                {
                    // Only fields that name copy targets get a hook; a field with a null or empty
                    // DuplicateToFieldKey is never watched.
                    if (!string.IsNullOrEmpty(field.DuplicateToFieldKey))
                    {
                        // Only these four element types are handled. A copy target declared on any
                        // other type, for example a ComboBox, registers nothing.
                        switch (field.ElementType)
                        {
                            case FormElements.TextBox:
                                // The hook is bound to the control whose id equals field.Name, so
                                // the name must match the control id for the change to reach
                                // OnTextBoxChange.
                                IPluginContextInstaller stateChangedPluginTextBox = ExtensibilityDsl.At.StateChangedPluginPoint().OnTextBox(field.Name).Plugin(this.OnTextBoxChange);

                                formService.CachePlugin(formField.FormKey, stateChangedPluginTextBox);

                                break;

                            case FormElements.RadioButton:
                                IPluginContextInstaller stateChangedPluginRadioButton = ExtensibilityDsl.At.StateChangedPluginPoint().OnRadioButton(field.Name).Plugin(this.OnRadioButtonChange);

                                formService.CachePlugin(formField.FormKey, stateChangedPluginRadioButton);

                                break;

                            case FormElements.CheckBox:
                                IPluginContextInstaller stateChangedPluginCheckBox = ExtensibilityDsl.At.StateChangedPluginPoint().OnCheckbox(field.Name).Plugin(this.OnCheckBoxChange);

                                formService.CachePlugin(formField.FormKey, stateChangedPluginCheckBox);

                                break;

                            case FormElements.DateTimePicker:
                                IPluginContextInstaller stateChangedPluginDateTimePicker = ExtensibilityDsl.At.StateChangedPluginPoint().OnDateTimePicker(field.Name).Plugin(this.OnDateTimePickerChange);

                                formService.CachePlugin(formField.FormKey, stateChangedPluginDateTimePicker);

                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fires before form is saved
        /// </summary>
        /// <param name="args">Arguments passed to plugin function</param>
        private void OnBeforeSaving(FormEventArgs args)
        {
            // init message to be printed in case of missing inputs
            string msg = string.Empty;

            // is checking for mandatory fields needed (depending on form version and content of other fields)
            bool check = true;

            // The control "hilfsmittel" may be absent, in which case rb is null and the
            // MusterKVRezept_Rev2 exception below does not apply.
            RadioButton rb = FindByIdAndCast<RadioButton>(args, "hilfsmittel");

            // Checking is skipped for MusterKVRezept_Rev1, and for MusterKVRezept_Rev2 only when
            // "hilfsmittel" exists and is unchecked. Both name and ValidFrom must match, so other
            // revisions are still checked. Example: a Rev2 form with "hilfsmittel" checked, or
            // without that control, goes through the full check.
            if ((args.Form.UniqueName.Equals(FormularDefinitions.MusterKVRezept_Rev1.UniqueName) && args.Form.ValidFrom.Equals(FormularDefinitions.MusterKVRezept_Rev1.ValidFrom)) || (args.Form.UniqueName.Equals(FormularDefinitions.MusterKVRezept_Rev2.UniqueName) && args.Form.ValidFrom.Equals(FormularDefinitions.MusterKVRezept_Rev2.ValidFrom) && rb != null && !rb.Checked))
            {
                check = false;
            }

            // The definition lookup inside requires both UniqueName and ValidFrom to match; if
            // none matches, msg stays empty and no dialog is shown.
            if (check)
            {
                // get all form fiels defined for a particular form
                FormFields formFields = FormularDefinitions.Formular_ValidateFormFields.Find(p => p.FormKey.UniqueName.Equals(args.Form.UniqueName) && p.FormKey.ValidFrom.Equals(args.Form.ValidFrom));

                // pre-ckeck, if form content is valid
                if (formFields != null)
                {
                    // iterate through all form fields
                    foreach (FormField field in formFields)
                    {
                        // Fields without Advice are never reported before saving, since Advice is
                        // the text that appears in the list.
                        if (!string.IsNullOrEmpty(field.Advice))
                        {
                            // check if form field is set
                            bool hasValue = this.HasValue(args, field);

                            // An empty field is listed only when it is neither Mandatory nor tied
                            // to sub-fields. Empty Mandatory fields are left to OnValidating,
                            // which records them as errors instead.
                            if (!hasValue && !field.Mandatory && string.IsNullOrEmpty(field.MandatorySubFieldKey))
                            {
                                msg += (msg.Length > 0 ? Environment.NewLine : string.Empty) + "- " + field.Advice;
                            }
                            else if ((hasValue && !field.WhenNotSetMandatorySubFieldKey && !field.WhenSetMandatorySubFieldKey) || (hasValue && field.WhenSetMandatorySubFieldKey) || (!hasValue && field.WhenNotSetMandatorySubFieldKey))
                            {
                                // Reached when the field's fill state matches its flags: filled
                                // with neither flag set, filled with WhenSetMandatorySubFieldKey,
                                // or empty with WhenNotSetMandatorySubFieldKey. Only non-mandatory
                                // fields that name sub-fields are checked further here.
                                if (!field.Mandatory && !string.IsNullOrEmpty(field.MandatorySubFieldKey))
                                {
                                    // MandatorySubFieldKey is a ';'-separated list of field names;
                                    // empty entries are dropped, so "a;;b" yields ["a", "b"].
                                    string[] fields = field.MandatorySubFieldKey.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                                    if (fields != null && fields.Length > 0)
                                    {
                                        // hasValue is reset to true so that a list whose names
                                        // match no defined field adds no message. It only becomes
                                        // false after a found sub-field has been checked and is
                                        // empty.
                                        hasValue = true;

                                        string sErrText = string.Empty;

                                        foreach (string fieldName in fields)
                                        {
                                            // Sub-field names are looked up in the same form's
                                            // definition with an exact, case-sensitive comparison;
                                            // an unknown name is skipped.
                                            FormField mandatorySubField = formFields.Fields.Find(p => p.Name.Equals(fieldName));

                                            if (mandatorySubField != null)
                                            {
                                                // sErrText is overwritten for each sub-field
                                                // examined, so when none is filled the message uses
                                                // the text for the last sub-field found. A type
                                                // without a case keeps the previous text, or the
                                                // empty string.
                                                switch (mandatorySubField.ElementType)
                                                {
                                                    case FormElements.RadioButton:
                                                    case FormElements.CheckBox:
                                                    case FormElements.RadioDiagnosisSelector:
                                                    case FormElements.CheckLabel:
                                                    case FormElements.Radio2DateTimePicker:
                                                        sErrText = "Bitte wählen Sie einen der Werte!"; break;
                                                    case FormElements.DateTimePicker:
                                                    case FormElements.Check2DateTimePicker:
                                                    case FormElements.DateTimeRangePicker:
                                                        sErrText = "Bitte wählen Sie ein Datum aus!"; break;
                                                    case FormElements.ComboBox:
                                                        sErrText = "Bitte wählen Sie einen Wert aus der Liste aus!"; break;
                                                    case FormElements.DiagnosisSelector:
                                                    case FormElements.ListBox:
                                                        sErrText = "Bitte geben Sie eine Diagnose an!"; break;
                                                    case FormElements.MedicationSelector:
                                                        sErrText = "Bitte geben Sie ein Medikament an!"; break;
                                                    case FormElements.TextBox:
                                                    case FormElements.MultiLineTextBox:
                                                        sErrText = "Bitte geben Sie einen Wert an!"; break;
                                                }

                                                // One filled sub-field satisfies the whole group, so
                                                // the loop stops at the first. Example: with
                                                // sub-fields ["a", "b"], a empty and b filled,
                                                // hasValue ends true and nothing is added.
                                                hasValue = this.HasValue(args, mandatorySubField);

                                                if (hasValue)
                                                {
                                                    break;
                                                }
                                            }
                                        }

                                        if (!hasValue)
                                        {
                                            string sAdvice = field.Advice;

                                            // An Advice ending in ';' gets the error text appended
                                            // directly; any other gets ": " in between. Example:
                                            // Advice "X" whose last found sub-field is a
                                            // DateTimePicker becomes "X: " followed by the date
                                            // text chosen above.
                                            if (!sAdvice.EndsWith(";"))
                                            {
                                                sAdvice += ": ";
                                            }

                                            sAdvice += sErrText;

                                            // Each entry goes on its own line prefixed with "- ",
                                            // and a line break is inserted only between entries,
                                            // so the first has none in front.
                                            msg += (msg.Length > 0 ? Environment.NewLine : string.Empty) + "- " + sAdvice;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // build complete message and print out
                if (!string.IsNullOrEmpty(msg))
                {
                    // The dialog only warns; nothing in this handler stops the save, and with an
                    // empty msg no dialog appears.
                    MessageDialog.ShowWarning("Die nachfolgenden Pflichtfelder müssen noch ausgefüllt werden:" + Environment.NewLine + msg);
                }
            }
        }

        /// <summary>
        /// Fires when form is validated
        /// </summary>
        /// <param name="args">Arguments passed to plugin function</param>
        private void OnValidating(FormValidatingEventArgs args)
        {
            // Same definition lookup as OnBeforeSaving; a form without a matching definition, or
            // with a null Fields list, is left untouched.
            FormFields formFields = FormularDefinitions.Formular_ValidateFormFields.Find(p => p.FormKey.UniqueName.Equals(args.Form.UniqueName) && p.FormKey.ValidFrom.Equals(args.Form.ValidFrom));

            if (formFields != null && formFields.Fields != null)
            {
                // Validation runs only when the definition has at least one Mandatory field.
                // Otherwise nothing is cleared or added, not even range order checks or sub-field
                // rules on non-mandatory fields.
                if (formFields.Fields.Exists(p => p.Mandatory))
                {
                    // Earlier errors and notifications are removed first so that each run reports
                    // only the current state; without this, entries already corrected would keep
                    // their old errors.
                    args.ClearErrors();

                    ClearAllNotifications(args);

                    bool check = true;

                    RadioButton rb = FindByIdAndCast<RadioButton>(args, "hilfsmittel");

                    // Same skip rule as in OnBeforeSaving. It applies after clearing, so a skipped
                    // form is left with no errors from this handler.
                    if ((args.Form.UniqueName.Equals(FormularDefinitions.MusterKVRezept_Rev1.UniqueName) && args.Form.ValidFrom.Equals(FormularDefinitions.MusterKVRezept_Rev1.ValidFrom)) || (args.Form.UniqueName.Equals(FormularDefinitions.MusterKVRezept_Rev2.UniqueName) && args.Form.ValidFrom.Equals(FormularDefinitions.MusterKVRezept_Rev2.ValidFrom) && rb != null && !rb.Checked))
                    {
                        check = false; 
                    }

                    if (check)
                    {
                        foreach (FormField field in formFields.Fields)
                        {
                            // Fields with neither Advice nor Error are never validated here.
                            if (!string.IsNullOrEmpty(field.Advice) || !string.IsNullOrEmpty(field.Error))
                            {
                                // The caption passed with each error is Advice when set, otherwise
                                // Error.
                                string sAdviceOrError = !string.IsNullOrEmpty(field.Advice) ? field.Advice : !string.IsNullOrEmpty(field.Error) ? field.Error : string.Empty;
                                bool hasValue = this.HasValue(args, field);
                                // A filled date range is checked for order instead of presence. A
                                // range counts as filled only when both pickers hold a date, so
                                // dFrom.Value and dTo.Value below are never null.
                                if (field.ElementType == FormElements.DateTimeRangePicker && hasValue)
                                {
                                    // A range field's Name holds the ids of its two pickers
                                    // separated by ';', start first; any other count skips the
                                    // order check.
                                    string[] fields = field.Name.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                                    if (fields != null && fields.Length == 2)
                                    {
                                        DateTime? dFrom = FormPluginSet.GetValueOfDateTimePicker(args, fields[0]);
                                        DateTime? dTo = FormPluginSet.GetValueOfDateTimePicker(args, fields[1]);

                                        // Equal dates pass; only a start later than the end adds
                                        // an error, and it is attached to the start picker.
                                        if (dFrom.Value > dTo.Value)
                                        {
                                            args.AddError(fields[0], sAdviceOrError, "Der Datumswert ist größer als der Bis-Wert!");
                                        }
                                    }
                                }
                                else if (!hasValue && field.Mandatory && string.IsNullOrEmpty(field.MandatorySubFieldKey))
                                {
                                    // Composite fields list several control ids in Name, and the
                                    // error is attached to the first, so "r1;r2" reports on "r1".
                                    // This branch also catches an empty or half-filled Mandatory
                                    // range picker.
                                    string[] fields = field.Name.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                                    if (fields != null && fields.Length > 0)
                                    {
                                        args.AddError(fields[0], sAdviceOrError, "Bitte geben Sie einen Wert ein!");
                                    }
                                }
                                else if (hasValue)
                                {
                                    // Sub-fields are required only when the parent is filled and
                                    // either Mandatory or flagged WhenSetMandatorySubFieldKey;
                                    // WhenNotSetMandatorySubFieldKey has no effect in this
                                    // handler.
                                    if (field.Mandatory || field.WhenSetMandatorySubFieldKey)
                                    {
                                        if (!string.IsNullOrEmpty(field.MandatorySubFieldKey))
                                        {
                                            string[] fields = field.MandatorySubFieldKey.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                                            if (fields != null && fields.Length > 0)
                                            {
                                                // As in OnBeforeSaving, true by default so that
                                                // names without a matching definition raise no
                                                // error.
                                                hasValue = true;

                                                string sErrText = string.Empty;

                                                foreach (string fieldName in fields)
                                                {
                                                    FormField mandatorySubField = formFields.Fields.Find(p => p.Name.Equals(fieldName));

                                                    if (mandatorySubField != null)
                                                    {
                                                        switch (mandatorySubField.ElementType)
                                                        {
                                                            case FormElements.RadioButton:
                                                            case FormElements.CheckBox:
                                                            case FormElements.RadioDiagnosisSelector:
                                                            case FormElements.CheckLabel:
                                                            case FormElements.Radio2DateTimePicker:
                                                                sErrText = "Bitte wählen Sie einen der Werte!"; break;
                                                            case FormElements.DateTimePicker:
                                                            case FormElements.Check2DateTimePicker:
                                                            case FormElements.DateTimeRangePicker:
                                                                sErrText = "Bitte wählen Sie ein Datum aus!"; break;
                                                            case FormElements.ComboBox:
                                                                sErrText = "Bitte wählen Sie einen Wert aus der Liste aus!"; break;
                                                            case FormElements.DiagnosisSelector:
                                                            case FormElements.ListBox:
                                                                sErrText = "Bitte geben Sie eine Diagnose an!"; break;
                                                            case FormElements.MedicationSelector:
                                                                sErrText = "Bitte geben Sie ein Medikament an!"; break;
                                                            case FormElements.TextBox:
                                                            case FormElements.MultiLineTextBox:
                                                                sErrText = "Bitte geben Sie einen Wert an!"; break;
                                                        }

                                                        // Every examined sub-field that carries Information
                                                        // adds a warning, up to and including the first
                                                        // filled one, so notes on later sub-fields are not
                                                        // shown.
                                                        if (!string.IsNullOrEmpty(mandatorySubField.Information))
                                                        {
                                                            args.AddWarning(mandatorySubField.Name, "Hinweis zur Medikamentengabe:", mandatorySubField.Information);
                                                        }

                                                        hasValue = this.HasValue(args, mandatorySubField);

                                                        if (hasValue)
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }

                                                if (!hasValue)
                                                {
                                                    // The error goes on the first listed sub-field, not
                                                    // on the parent, and uses the text chosen for the
                                                    // last sub-field found.
                                                    args.AddError(fields[0], sAdviceOrError, sErrText);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fires on textbox's content has changed
        /// </summary>
        /// <param name="args">arguments passed to plugin function</param>
        private void OnTextBoxChange(ValueUpdateArgs<string> args)
        {
            // Each copy handler follows the same steps: read the source control's id, look up its
            // definition, and write the new value into every target.
            if (args != null)
            {
                // The source is cast to Component to read its Id. GetFormField returns null unless
                // that id names a field in the current form's definition that has copy targets.
                FormField duplicateToField = this.GetFormField(args.Form, ((Component)((ValueArgs<string>)args).Source).Id);

                if (duplicateToField != null)
                {
                    // Targets are ';'-separated with empty entries dropped, so "t1;;t2" copies to
                    // t1 and t2.
                    string[] duplicateToFields = duplicateToField.DuplicateToFieldKey.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string duplicateToFieldName in duplicateToFields)
                    {
                        FormPluginSet.SetValueOfTextBox(args, duplicateToFieldName, args.NewValue, true, ", ");
                    }
                }
            }
        }

        /// <summary>
        /// Fires on datetimepickers's content has changed
        /// </summary>
        /// <param name="args">arguments passed to plugin function</param>
        private void OnDateTimePickerChange(ValueUpdateArgs<DateTime?> args)
        {
            if (args != null)
            {
                FormField duplicateToField = this.GetFormField(args.Form, ((Component)((ValueArgs<DateTime?>)args).Source).Id);

                if (duplicateToField != null)
                {
                    string[] duplicateToFields = duplicateToField.DuplicateToFieldKey.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string duplicateToFieldName in duplicateToFields)
                    {
                        // NewValue is passed through unchanged, including null when the picker
                        // holds no date.
                        FormPluginSet.SetValueOfDateTimePicker(args, duplicateToFieldName, args.NewValue);
                    }
                }
            }
        }

        /// <summary>
        /// Fires on checkbox's content has changed
        /// </summary>
        /// <param name="args">arguments passed to plugin function</param>
        private void OnCheckBoxChange(ValueUpdateArgs<bool> args)
        {
            if (args != null)
            {
                // Same pattern as OnTextBoxChange, applied to the checkbox's checked state.
                FormField duplicateToField = this.GetFormField(args.Form, ((Component)((ValueArgs<bool>)args).Source).Id);

                if (duplicateToField != null)
                {
                    string[] duplicateToFields = duplicateToField.DuplicateToFieldKey.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string duplicateToFieldName in duplicateToFields)
                    {
                        FormPluginSet.SetValueOfCheckBox(args, duplicateToFieldName, args.NewValue);
                    }
                }
            }
        }

        /// <summary>
        /// Fires on radiobutton's content has changed
        /// </summary>
        /// <param name="args">arguments passed to plugin function</param>
        private void OnRadioButtonChange(ValueUpdateArgs<bool> args)
        {
            if (args != null)
            {
                // Radio buttons copy their bool state like checkboxes but write through
                // SetValueOfRadioButton.
                FormField duplicateToField = this.GetFormField(args.Form, ((Component)((ValueArgs<bool>)args).Source).Id);

                if (duplicateToField != null)
                {
                    string[] duplicateToFields = duplicateToField.DuplicateToFieldKey.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string duplicateToFieldName in duplicateToFields)
                    {
                        FormPluginSet.SetValueOfRadioButton(args, duplicateToFieldName, args.NewValue);
                    }
                }
            }
        }

        /// <summary>
        /// Check if form field has a value
        /// </summary>
        /// <param name="args">Arguments passed to plugin function</param>
        /// <param name="ff">Form field to be checked</param>
        private bool HasValue(IComponentQueryable args, FormField ff)
        {
            bool hasValue = false;

            // Element types without a case here count as empty.
            switch (ff.ElementType)
            {
                // Text-based types count as filled when the value read is neither null nor empty.
                case FormElements.Label:                
                    hasValue = !string.IsNullOrEmpty(FormPluginSet.GetValueOfLabel(args, ff.Name)); break;
                case FormElements.TextBox:                
                    hasValue = !string.IsNullOrEmpty(FormPluginSet.GetValueOfTextBox(args, ff.Name)); break;
                case FormElements.RadioButton:
                    hasValue = FormPluginSet.GetValueOfRadioButton(args, ff.Name); break;
                case FormElements.CheckBox:
                    hasValue = FormPluginSet.GetValueOfCheckBox(args, ff.Name); break;
                case FormElements.DateTimePicker:
                    hasValue = FormPluginSet.GetValueOfDateTimePicker(args, ff.Name).HasValue; break;
                case FormElements.DiagnosisSelector:                
                    // The selector is read twice; a null result or an empty Display counts as
                    // empty.
                    hasValue = FormPluginSet.GetValueOfDiagnosisSelector(args, ff.Name) != null && !string.IsNullOrEmpty(FormPluginSet.GetValueOfDiagnosisSelector(args, ff.Name).Display); break;
                case FormElements.RadioDiagnosisSelector:
                    // For grouped types, Name lists several control ids separated by ';', and the
                    // field counts as filled as soon as any one is set. Example: "r1;r2;r3" with
                    // r2 checked returns true after two reads; an empty list returns false.
                    string[] fields23 = ff.Name.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string field in fields23)
                    {
                        hasValue = FormPluginSet.GetValueOfRadioButton(args, field);

                        if (hasValue)
                        {
                            break;
                        }
                    }

                    break;
                case FormElements.CheckLabel:
                    string[] fields33 = ff.Name.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string field in fields33)
                    {
                        hasValue = FormPluginSet.GetValueOfCheckBox(args, field);

                        if (hasValue)
                        {
                            break;
                        }
                    }

                    break;
                case FormElements.ComboBox:
                    hasValue = !string.IsNullOrEmpty(FormPluginSet.GetValueOfComboBox(args, ff.Name)); break;
                case FormElements.MultiLineTextBox:
                    hasValue = !string.IsNullOrEmpty(FormPluginSet.GetValueOfMultiLineTextBox(args, ff.Name)); break;
                case FormElements.MedicationSelector:
                    // A null result or an empty DisplayText counts as empty.
                    Dorrezo.Fxr.Elements.Medication med = FormPluginSet.GetValueOfMedicationSelector(args, ff.Name);

                    hasValue = med != null && !string.IsNullOrEmpty(med.DisplayText);
                    break;
                case FormElements.Radio2DateTimePicker:
                    string[] fields4 = ff.Name.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string field in fields4)
                    {
                        hasValue = FormPluginSet.GetValueOfRadioButton(args, field);

                        if (hasValue)
                        {
                            break;
                        }
                    }

                    break;
                // Each listed id is read as a date picker, not as a checkbox; any one date set is
                // enough.
                case FormElements.Check2DateTimePicker:
                    string[] fields7 = ff.Name.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string field in fields7)
                    {
                        hasValue = FormPluginSet.GetValueOfDateTimePicker(args, field).HasValue;

                        if (hasValue)
                        {
                            break;
                        }
                    }

                    break;
                // Each listed id is read as a diagnosis selector, and one with a non-empty Display
                // is enough.
                case FormElements.ListBox:
                    string[] fields6 = ff.Name.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string field in fields6)
                    {
                        Diagnosis diag = FormPluginSet.GetValueOfDiagnosisSelector(args, field);

                        hasValue = diag != null && !string.IsNullOrEmpty(diag.Display);

                        if (hasValue)
                        {
                            break;
                        }
                    }

                    break;
                case FormElements.DateTimeRangePicker:
                    string[] fields = ff.Name.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                    // Unlike the other grouped types, a range needs exactly two ids and both dates
                    // set; "a;b;c" or a single id always counts as empty.
                    if (fields != null && fields.Length == 2)
                    {
                        hasValue = FormPluginSet.GetValueOfDateTimePicker(args, fields[0]).HasValue && FormPluginSet.GetValueOfDateTimePicker(args, fields[1]).HasValue;
                    }

                    break;
            }
            
            return hasValue;
        }

        /// <summary>
        /// Maps a changed control back to its definition for the copy handlers. Returns null when
        /// the form has no definition, no field has exactly that name, or the field has no copy
        /// targets.
        /// </summary>
        private FormField GetFormField(IForm frm, string id)
        {
            FormField fld = null;

            FormFields formFields = FormularDefinitions.Formular_ValidateFormFields.Find(p => p.FormKey.UniqueName.Equals(frm.UniqueName) && p.FormKey.ValidFrom.Equals(frm.ValidFrom));

            if (formFields != null)
            {
                // Name must equal the control id exactly, so a composite Name such as "a;b" never
                // matches a single id.
                fld = formFields.Fields.Find(p => p.Name.Equals(id));

                if (fld != null)
                {
                    if (string.IsNullOrEmpty(fld.DuplicateToFieldKey))
                    {
                        fld = null;
                    }
                }
            }

            return fld;
        }
    }
}
