/*
 * Adds a save-as-template button to a set of forms and, when the button is clicked, stores the
 * form's filled-in values as a text record. At initialization, if the license function is present,
 * one form-loaded plugin is cached for every key in _FormResolutionKeys. When a form loads and is
 * not read-only, a button is inserted for each _Buttons entry whose unique name matches the form,
 * and the button's Id carries the form name, valid-from date and identifier. The click handler
 * splits that Id to find the same _Buttons entry and reads each supported control through the
 * GetValueOf helpers. It then shows FormularTemplateDialog and, on OK, saves a header line plus
 * key/value lines through IHausarztPlusService.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    using SR = Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.SR;
    using Dorrezo.Fxr;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Extensibility;
    using Dorrezo.Fxr.Extensibility.Dsl;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Evlerio.Beo.Text;
    using static Dorrezo.Evlerio.Client.AppRuntime;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs;
    using Dorrezo.Common;

    /// <summary>
    /// Hooks into form loading through the FormPluginSet initialization override, and keeps the
    /// per-form button settings in the static _Buttons list that both the load path and the click
    /// path read.
    /// </summary>
    public class FormularTemplatePluginSet : FormPluginSet
    {
        /// <summary>
        /// Form keys that receive the load plugin. A key whose loaded form has no _Buttons entry
        /// with the same unique name still gets the plugin, but AddSaveAsTemplateButtons adds no
        /// button for it.
        /// </summary>
        private readonly FormResolutionKey[] _FormResolutionKeys = new FormResolutionKey[] {
            FormularDefinitions.Muster10a,
            FormularDefinitions.Muster10aRev1,
            FormularDefinitions.Muster10,
            FormularDefinitions.Muster10Rev1,
            FormularDefinitions.Muster10Rev2,
            FormularDefinitions.Muster10Rev3,
            FormularDefinitions.Muster06,
            FormularDefinitions.Muster06Rev1,
            FormularDefinitions.Muster13Rev2,
            FormularDefinitions.Muster13Rev3,
            FormularDefinitions.Muster13Rev4,
            FormularDefinitions.Muster14Rev2,
            FormularDefinitions.Muster14Rev3,
            FormularDefinitions.Muster14Rev4,
            FormularDefinitions.Muster18Rev2,
            FormularDefinitions.Muster18Rev3,
            FormularDefinitions.Muster18Rev4,
            FormularDefinitions.Muster13Phys,
            FormularDefinitions.Muster13Podo,
            FormularDefinitions.Muster14Logo,
            FormularDefinitions.Muster18Ergo,
            FormularDefinitions.Muster56,
            FormularDefinitions.Muster56Rev1,
            FormularDefinitions.Muster62A,
            FormularDefinitions.Muster62B,
            FormularDefinitions.Muster62C,
            FormularDefinitions.MusterKVRezept,
        };

        /// <summary>
        /// Called by the plugin set infrastructure with the form factory; registration happens only
        /// here, so nothing is attached to forms before this runs.
        /// </summary>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            this.RegisterLoadPlugin(formService);
        }

        /// <summary>
        /// Attaches the load plugin to every form key, or to none when the license function is
        /// missing.
        /// </summary>
        private void RegisterLoadPlugin(IFormFactoryService formService)
        {
            // Without this license function, nothing is cached, so no form ever shows the template
            // button and the click handler is never reachable.
            if (FeatureProvider.hasFunction(AppClientLicenseFunction.FormularTemplates))
            {
                // Builds one plugin for the form-loaded point and reuses that same instance for
                // every key in the loop below.
                IPluginContextInstaller plugin = At.FormLoadedPluginPoint().Plugin((Action<FormEventArgs>)this.OnLoadPlugin);
                foreach (FormResolutionKey functionKey in this._FormResolutionKeys)
                {
                    // Caches the plugin under each resolution key, so a form loaded with any of
                    // these keys runs OnLoadPlugin.
                    formService.CachePlugin(functionKey, plugin);
                }
            }
        }

        /// <summary>
        /// Static description of each button: which form it belongs to (unique name plus valid-from
        /// date), where it is placed, and which field list is used to filter values. The pair of
        /// FormUniqueName and FormValidFrom is what the click handler matches against the button
        /// Id.
        /// </summary>
        private static List<SaveAsTemplateButton> _Buttons =
            new List<SaveAsTemplateButton>
            {
                new SaveAsTemplateButton
                {
                    // Location and Size are given in the form's own coordinates. Entries that
                    // share a layout reuse the same point, for example 284,535 for the first eight
                    // entries.
                    FormUniqueName = FormularDefinitions.Muster06.UniqueName,
                    FormValidFrom = FormularDefinitions.Muster06.ValidFrom,
                    ButtonIdentifier = SR.FormularTemplateDialog_ButtonIdentifier,
                    ButtonText = SR.FormularTemplateDialog_SaveAsTemplate,
                    Location = new Point(284, 535),
                    Size = new Size (248, 23),
                    FormFields = FormularDefinitions.Muster06_FormFields,
                },
                new SaveAsTemplateButton
                {
                    FormUniqueName = FormularDefinitions.Muster06Rev1.UniqueName,
                    FormValidFrom = FormularDefinitions.Muster06Rev1.ValidFrom,
                    ButtonIdentifier = SR.FormularTemplateDialog_ButtonIdentifier,
                    ButtonText = SR.FormularTemplateDialog_SaveAsTemplate,
                    Location = new Point(284, 535),
                    Size = new Size (248, 23),
                    FormFields = FormularDefinitions.Muster06Rev1_FormFields,
                },                
                new SaveAsTemplateButton
                {
                    FormUniqueName = FormularDefinitions.Muster10a.UniqueName,
                    FormValidFrom = FormularDefinitions.Muster10a.ValidFrom,
                    ButtonIdentifier = SR.FormularTemplateDialog_ButtonIdentifier,
                    ButtonText = SR.FormularTemplateDialog_SaveAsTemplate,
                    Location = new Point(284, 535),
                    Size = new Size (248, 23),
                    FormFields = FormularDefinitions.Muster10a_FormFields,
                },
                new SaveAsTemplateButton
                {
                    FormUniqueName = FormularDefinitions.Muster10aRev1.UniqueName,
                    FormValidFrom = FormularDefinitions.Muster10aRev1.ValidFrom,
                    ButtonIdentifier = SR.FormularTemplateDialog_ButtonIdentifier,
                    ButtonText = SR.FormularTemplateDialog_SaveAsTemplate,
                    Location = new Point(284, 535),
                    Size = new Size (248, 23),
                    FormFields = FormularDefinitions.Muster10aRev1_FormFields,
                },
                new SaveAsTemplateButton
                {
                    FormUniqueName = FormularDefinitions.Muster10.UniqueName,
                    FormValidFrom = FormularDefinitions.Muster10.ValidFrom,
                    ButtonIdentifier = SR.FormularTemplateDialog_ButtonIdentifier,
                    ButtonText = SR.FormularTemplateDialog_SaveAsTemplate,
                    Location = new Point(284, 535),
                    Size = new Size (248, 23),
                    FormFields = FormularDefinitions.Muster10_FormFields,
                },
                new SaveAsTemplateButton
                {
                    FormUniqueName = FormularDefinitions.Muster10Rev1.UniqueName,
                    FormValidFrom = FormularDefinitions.Muster10Rev1.ValidFrom,
                    ButtonIdentifier = SR.FormularTemplateDialog_ButtonIdentifier,
                    ButtonText = SR.FormularTemplateDialog_SaveAsTemplate,
                    Location = new Point(284, 535),
                    Size = new Size (248, 23),
                    FormFields = FormularDefinitions.Muster10Rev1_FormFields,
                },
                new SaveAsTemplateButton
                {
                    FormUniqueName = FormularDefinitions.Muster10Rev2.UniqueName,
                    FormValidFrom = FormularDefinitions.Muster10Rev2.ValidFrom,
                    ButtonIdentifier = SR.FormularTemplateDialog_ButtonIdentifier,
                    ButtonText = SR.FormularTemplateDialog_SaveAsTemplate,
                    Location = new Point(284, 535),
                    Size = new Size (248, 23),
                    FormFields = FormularDefinitions.Muster10Rev2_FormFields,
                },
                new SaveAsTemplateButton
                {
                    FormUniqueName = FormularDefinitions.Muster10Rev3.UniqueName,
                    FormValidFrom = FormularDefinitions.Muster10Rev3.ValidFrom,
                    ButtonIdentifier = SR.FormularTemplateDialog_ButtonIdentifier,
                    ButtonText = SR.FormularTemplateDialog_SaveAsTemplate,
                    Location = new Point(284, 535),
                    Size = new Size (248, 23),
                    FormFields = FormularDefinitions.Muster10Rev3_FormFields,
                },
                new SaveAsTemplateButton
                {
                    FormUniqueName = FormularDefinitions.Muster13Phys.UniqueName,
                    FormValidFrom = FormularDefinitions.Muster13Phys.ValidFrom,
                    ButtonIdentifier = SR.FormularTemplateDialog_ButtonIdentifier,
                    ButtonText = SR.FormularTemplateDialog_SaveAsTemplate,
                    Location = new Point(213, 767),
                    Size = new Size (248, 23),
                    FormFields = FormularDefinitions.Muster13Phys_FormFields,
                },
                new SaveAsTemplateButton
                {
                    FormUniqueName = FormularDefinitions.Muster13Podo.UniqueName,
                    FormValidFrom = FormularDefinitions.Muster13Podo.ValidFrom,
                    ButtonIdentifier = SR.FormularTemplateDialog_ButtonIdentifier,
                    ButtonText = SR.FormularTemplateDialog_SaveAsTemplate,
                    Location = new Point(213, 767),
                    Size = new Size (248, 23),
                    FormFields = FormularDefinitions.Muster13Podo_FormFields,
                },
                new SaveAsTemplateButton
                {
                    FormUniqueName = FormularDefinitions.Muster14Logo.UniqueName,
                    FormValidFrom = FormularDefinitions.Muster14Logo.ValidFrom,
                    ButtonIdentifier = SR.FormularTemplateDialog_ButtonIdentifier,
                    ButtonText = SR.FormularTemplateDialog_SaveAsTemplate,
                    Location = new Point(213, 1096),
                    Size = new Size (248, 23),
                    FormFields = FormularDefinitions.Muster14Logo_FormFields,
                },
                new SaveAsTemplateButton
                {
                    FormUniqueName = FormularDefinitions.Muster18Ergo.UniqueName,
                    FormValidFrom = FormularDefinitions.Muster18Ergo.ValidFrom,
                    ButtonIdentifier = SR.FormularTemplateDialog_ButtonIdentifier,
                    ButtonText = SR.FormularTemplateDialog_SaveAsTemplate,
                    Location = new Point(213, 767),
                    Size = new Size (248, 23),
                    FormFields = FormularDefinitions.Muster18Ergo_FormFields,
                },
                new SaveAsTemplateButton
                {
                    FormUniqueName = FormularDefinitions.Muster56.UniqueName,
                    FormValidFrom = FormularDefinitions.Muster56.ValidFrom,
                    ButtonIdentifier = SR.FormularTemplateDialog_ButtonIdentifier,
                    ButtonText = SR.FormularTemplateDialog_SaveAsTemplate,
                    Location = new Point(314, 1096),
                    Size = new Size (248, 23),
                    FormFields = FormularDefinitions.Muster56_FormFields,
                },
                new SaveAsTemplateButton
                {
                    FormUniqueName = FormularDefinitions.Muster56Rev1.UniqueName,
                    FormValidFrom = FormularDefinitions.Muster56Rev1.ValidFrom,
                    ButtonIdentifier = SR.FormularTemplateDialog_ButtonIdentifier,
                    ButtonText = SR.FormularTemplateDialog_SaveAsTemplate,
                    Location = new Point(314, 1096),
                    Size = new Size (248, 23),
                    FormFields = FormularDefinitions.Muster56Rev1_FormFields,
                },
                new SaveAsTemplateButton
                {
                    FormUniqueName = FormularDefinitions.Muster62A.UniqueName,
                    FormValidFrom = FormularDefinitions.Muster62A.ValidFrom,
                    ButtonIdentifier = SR.FormularTemplateDialog_ButtonIdentifier,
                    ButtonText = SR.FormularTemplateDialog_SaveAsTemplate,
                    Location = new Point(314, 1096),
                    Size = new Size (248, 23),
                    FormFields = FormularDefinitions.Muster62A_FormFields,
                },
                new SaveAsTemplateButton
                {
                    FormUniqueName = FormularDefinitions.Muster62B.UniqueName,
                    FormValidFrom = FormularDefinitions.Muster62B.ValidFrom,
                    ButtonIdentifier = SR.FormularTemplateDialog_ButtonIdentifier,
                    ButtonText = SR.FormularTemplateDialog_SaveAsTemplate,
                    Location = new Point(314, 1096),
                    Size = new Size (248, 23),
                    FormFields = FormularDefinitions.Muster62B_FormFields,
                },
                new SaveAsTemplateButton
                {
                    FormUniqueName = FormularDefinitions.Muster62C.UniqueName,
                    FormValidFrom = FormularDefinitions.Muster62C.ValidFrom,
                    ButtonIdentifier = SR.FormularTemplateDialog_ButtonIdentifier,
                    ButtonText = SR.FormularTemplateDialog_SaveAsTemplate,
                    Location = new Point(314, 1096),
                    Size = new Size (248, 23),
                    FormFields = FormularDefinitions.Muster62C_FormFields,
                },
            };

        /// <summary>
        /// Runs for every form loaded under a cached key. Read-only forms are skipped so that no
        /// template button is inserted into them.
        /// </summary>
        private void OnLoadPlugin(FormEventArgs args)
        {
            if (!IsFormReadonly(args))
            {
                this.AddSaveAsTemplateButtons(args);
            }
        }

        /// <summary>
        /// Handles a click on an inserted template button. It rebuilds the matching _Buttons entry
        /// from the button Id, gathers the non-empty values of the supported controls, asks for a
        /// description, and saves the result.
        /// </summary>
        private void OnSaveAsTemplateButtonClicked(MouseArgs args)
        {
            // Maps a control Id, or a radio group key, to its text value. Only filled-in values
            // end up here, and the dialog is shown only when the map is not empty.
            Dictionary<string, string> formFieldValues = new Dictionary<string, string>();

            if (args.Source is Dorrezo.Fxr.Elements.Button)
            {
                Dorrezo.Fxr.Elements.Button button = args.Source as Dorrezo.Fxr.Elements.Button;

                // The Id was written as name#date#identifier in AddSaveAsTemplateButtons.
                // Splitting on '#' therefore assumes the unique name contains no '#'; otherwise
                // every index shifts.
                string formUniqueName = button.Id.Split('#')[0];
                // Parses back the dd.MM.yyyy text written into the Id. Only the date part survives
                // that round trip, so the Find below matches an entry only if its FormValidFrom
                // carries no time of day.
                DateTime formValidFrom = DateTime.Parse(button.Id.Split('#')[1]);
                string buttonIdentifier = button.Id.Split('#')[2];

                IPatientRecordService patientRecordService = ServiceManager.GetService<IPatientRecordService>();
                // Used later to read the selected cost center. If this service is missing, the
                // values are still collected and the dialog is shown, but nothing is saved.
                IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();

                // Takes the first entry whose name and date both equal the parsed values. If none
                // matches, _FB is null, no values are collected, and the Count check below keeps
                // the rest from running.
                SaveAsTemplateButton _FB = _Buttons.Find(new Predicate<SaveAsTemplateButton>(p => p.FormUniqueName.Equals(formUniqueName) && p.FormValidFrom.Equals(formValidFrom)));
                if (_FB != null)
                {
                    // Only walks the components when at least one non-null component is found in
                    // the event arguments.
                    if (args.Find(p => p != null) != null)
                    {
                        foreach (Component c in args.FindAll(p => p != null))
                        {                            
                            // Limits collection to these control kinds; any other component, such
                            // as the template button itself, is ignored.
                            if (c is Dorrezo.Fxr.Elements.TextBox
                            || c is Dorrezo.Fxr.Elements.DateTimePicker
                            || c is Dorrezo.Fxr.Elements.ComboBox
                            || c is Dorrezo.Fxr.Elements.RadioButton
                            || c is Dorrezo.Fxr.Elements.CheckBox
                            || c is DiagnosesSelector
                            || c is MedicationSelector
                            || c is GridComboBox
                            )
                            {
                                // Keeps a control when its Id is missing from the field list, or
                                // when it is listed with a type other than signature or hypertext.
                                // The comparison ignores case through ToLower. For example, a
                                // control "Dat1" that is not listed is kept, while one listed as
                                // "dat1" of type SignatureField is skipped.
                                if (!_FB.FormFields.Fields.Exists(pp => pp.Name.ToLower().Equals(c.Id.ToLower()))
                                    || _FB.FormFields.Fields.Exists(pp => pp.Name.ToLower().Equals(c.Id.ToLower()) && (pp.FieldType != Contract.FieldType.SignatureField && pp.FieldType != Contract.FieldType.HyperTextField)
                                    ))
                                {
                                    // Starts empty so that any branch which finds nothing leaves
                                    // the value empty, and the control is then not stored.
                                    string value = string.Empty;
                                    // Copied so that the radio branch can replace it with the
                                    // group key; the map is keyed by this variable, not by c.Id.
                                    string id = c.Id;

                                    if (c is Dorrezo.Fxr.Elements.CheckBox)
                                    {
                                        // The helper's result is stored in its ToString form, so a
                                        // checkbox is recorded whenever that text is non-empty.
                                        value = GetValueOfCheckBox(args, id).ToString();
                                    }
                                    else if (c is Dorrezo.Fxr.Elements.DateTimePicker)
                                    {
                                        DateTime? dtp = GetValueOfDateTimePicker(args, id);

                                        if (dtp.HasValue)
                                        {
                                            // Stored as year-month-day with dashes. A picker
                                            // without a value stays empty and is not recorded.
                                            value = dtp.Value.ToString("yyyy-MM-dd");
                                        }
                                    }
                                    else if (c is DiagnosesSelector)
                                    {
                                        Diagnosis diagnose = GetValueOfDiagnosisSelector(args, id);

                                        if (diagnose != null)
                                        {
                                            // Only the IcdCode of the selected diagnosis is kept,
                                            // not the whole object.
                                            value = diagnose.IcdCode;
                                        }
                                    }
                                    else if (c is Dorrezo.Fxr.Elements.RadioButton)
                                    {
                                        // Returns a group key and a value for the radio button's
                                        // group, and this pair replaces the control's own Id and
                                        // value.
                                        var radioButtonByGroup = GetGroupValueOfRadioButton(args, id);

                                        // An empty group key leaves both id and value unchanged,
                                        // with value still empty, so nothing is stored for this
                                        // radio button.
                                        if (!string.IsNullOrEmpty(radioButtonByGroup.Key))
                                        {
                                            id = radioButtonByGroup.Key;
                                            value = radioButtonByGroup.Value;
                                        }
                                    }
                                    else if (c is Dorrezo.Fxr.Elements.TextBox)
                                    {
                                        // Multiline and single-line text boxes are read through
                                        // different helpers.
                                        if (((Dorrezo.Fxr.Elements.TextBox)c).IsMultiline)
                                        {
                                            value = GetValueOfMultiLineTextBox(args, id);
                                        }
                                        else
                                        {
                                            // The two null arguments are passed through as given.
                                            value = GetValueOfTextBox(args, id, null, null);
                                        }
                                    }
                                    else if (c is Dorrezo.Fxr.Elements.ComboBox)
                                    {
                                        value = GetValueOfComboBox(args, id);
                                    }
                                    else if (c is MedicationSelector)
                                    {
                                        Medication medikament = GetValueOfMedicationSelector(args, id);

                                        if (medikament != null)
                                        {
                                            // Only the Pcn of the selected medication is recorded.
                                            value = medikament.Pcn;
                                        }
                                    }
                                    else if (c is GridComboBox)
                                    {
                                        value = GetValueOfGridComboBox(args, id, false);
                                    }

                                    if (!string.IsNullOrEmpty(value))
                                    {
                                        // Empty values are not stored, so a template records only
                                        // fields that are filled in. A repeated key, as when two
                                        // radio buttons of one group both map to the same group
                                        // key, keeps a single entry with the last value.
                                        formFieldValues[id] = value;
                                    }
                                }
                            }
                        }
                    }
                }

                // With no collected values, no dialog opens and no record is written.
                if (formFieldValues.Count > 0) {
                    string dialogTitle = string.Empty;

                    // Picks the dialog title from the form's unique name. Any name not listed here
                    // leaves the title empty, and the dialog is then created with an empty title.
                    switch (_FB.FormUniqueName)
                    {
                        case "DORREZO_DE_Ueberweisungsschein":
                            dialogTitle = SR.FormularTemplateDialog_UE;
                            break;
                        case "DORREZO_DE_UeberweisungLabor":
                            dialogTitle = SR.FormularTemplateDialog_LUE;
                            break;
                        case "CO_DE_AnforderungsscheinLabor":
                            dialogTitle = SR.FormularTemplateDialog_Anf;
                            break;
                        case "HeilmittelErgo":
                            dialogTitle = SR.FormularTemplateDialog_HE;
                            break;
                        case "HeilmittelPhys":
                            dialogTitle = SR.FormularTemplateDialog_HP;
                            break;
                        case "HeilmittelSprech":
                            dialogTitle = SR.FormularTemplateDialog_HS;
                            break;
                        case "DORREZO_DE_RezeptKV":
                            dialogTitle = SR.FormularTemplateDialog_KVRecipe;
                            break;
                        case "CO_DE_Antrag_auf_Kostenuebernahme_Reha":
                            dialogTitle = SR.FormularTemplateDialog_AKO;
                            break;
                    }

                    // The dialog is modal. Its MyDescription and MyShort are read only after it
                    // returns OK.
                    FormularTemplateDialog template = new FormularTemplateDialog(dialogTitle);

                    // A result other than OK skips saving but still reaches the Dispose below.
                    if (template.ShowDialog().Equals(DialogResult.OK))
                    {
                        string description = template.MyDescription;
                        string shortDescription = template.MyShort;

                        string templateFormData = string.Empty;

                        // The first line holds the unique name and the valid-from date as
                        // yyyyMMdd, separated by five '#'. For example, a form named N with one
                        // field txtA set to x yields "N#####" plus the eight date digits, then a
                        // new line with "txtA#####x".
                        templateFormData = $@"{_FB.FormUniqueName}#####{_FB.FormValidFrom.ToString("yyyyMMdd")}";
                        
                        foreach (KeyValuePair<string, string> fieldValues in formFieldValues)
                        {
                            // The header is never empty, so every field line is preceded by a line
                            // break.
                            if (templateFormData.Length > 0)
                            {
                                templateFormData += Environment.NewLine;
                            }

                            // Each field becomes one line of key, five '#', then the value. A
                            // value containing a line break would therefore span more than one
                            // line in the stored text.
                            templateFormData += fieldValues.Key + "#####" + fieldValues.Value;
                        }

                        // Looked up only after the user confirms, and used solely to persist the
                        // assembled text.
                        IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>();

                        // If either service cannot be resolved, the confirmed template is dropped
                        // without a message.
                        if (service != null && userManagementService != null)
                        {
                            // Saves the text as a general-region form template under the cost
                            // center that is currently selected. The description and the short
                            // text come from the dialog.
                            service.TextDataToDB(new TextData
                            {
                                CostCenterId = userManagementService.GetSelectedCostCenter().ID,
                                Data = templateFormData,
                                Description = description,
                                Short = shortDescription,
                                TextRegion = TextRegion.General,
                                TextType = TextType.FormularVorlage
                            }, false, string.Empty);
                        }
                    }

                    // Disposed here after both the OK path and the cancel path have finished with
                    // the dialog.
                    template.Dispose();
                }
            }
        }

        /// <summary>
        /// Inserts into the loaded form one button per _Buttons entry whose unique name equals the
        /// form's. The button's Id is what OnSaveAsTemplateButtonClicked later relies on to find
        /// the entry again.
        /// </summary>
        private void AddSaveAsTemplateButtons(FormEventArgs args)
        {
            // Uses the first Part found in the form as the container for the new buttons.
            Part userpart = args.FindAndCast<Part>(x => x is Part);

            // Every matching entry adds its own button, so two entries with the same name but
            // different dates would both appear on the form.
            foreach (SaveAsTemplateButton _FB in _Buttons)
            {
                // Any exception while one button is built or inserted is caught and ignored, and
                // the loop continues with the next entry. A missing Part or a Part with fewer than
                // two elements therefore just yields no button.
                try
                {
                    // Compares names case-sensitively against the loaded form's unique name.
                    if (_FB.FormUniqueName.Equals(args.Form.UniqueName))
                    {
                        // Encodes name, dd.MM.yyyy date and identifier, separated by '#'. This is
                        // the exact layout that the click handler splits and parses.
                        Dorrezo.Fxr.Elements.Button button = new Dorrezo.Fxr.Elements.Button($@"{_FB.FormUniqueName}#{_FB.FormValidFrom.ToString("dd.MM.yyyy")}#{_FB.ButtonIdentifier}");

                        // Property changes between BeginInit and EndInit are applied as one batch
                        // of initialization.
                        button.BeginInit();

                        button.Text = _FB.ButtonText;
                        button.Location = _FB.Location;
                        button.Size = _FB.Size;
                        button.PrintIt = false;

                        button.EndInit();

                        // Wires the click handler to this button's mouse-click plugin point. The
                        // handler identifies the form only through the button Id.
                        button.AddPlugin(FormElementPluginPoints.MouseClick.ToString(), new LamdaPlugin<MouseArgs>(this.OnSaveAsTemplateButtonClicked));

                        // Inserts before the last two elements of the part; for a part holding 10
                        // elements, the button goes to index 8.
                        userpart.Insert(userpart.Count - 2, button);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Settings for one template button: the form it belongs to, its caption and placement, and
        /// the field list used to filter which values are saved.
        /// </summary>
        private class SaveAsTemplateButton
        {
            public string FormUniqueName { get; set; }
            public DateTime FormValidFrom { get; set; }
            public string ButtonIdentifier { get; set; }
            public string ButtonText { get; set; }
            public Point Location { get; set; }
            public Size Size { get; set; }
            /// <summary>
            /// Read in the click handler to exclude signature and hypertext fields by name.
            /// Controls whose names are not in this list are still collected.
            /// </summary>
            public FormFields FormFields { get; set; }
        }
    }
}
