/*
 * Writes a chosen prescription Package into the medication controls of one form instance. Execute
 * records the form instance id and maps the package type to a MedicationType. It then clears
 * entries that conflict with the new one, asking the user first for some types, and sets the
 * auxiliary radio button before handing the package to the matching Apply method. Selectors come
 * from the shared lookup by that instance id. Other controls are found by id inside the Document,
 * reached by walking backward from the first selector. Recipe packages hide all selectors and
 * instead write a description into a text box, optionally scaled to an amount the user enters.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Util;
using Dorrezo.Common.Util;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Interaction;
using Component=Dorrezo.Fxr.Foundation.Component;
using TextBox=Dorrezo.Fxr.Elements.TextBox;
using RadioButton=Dorrezo.Fxr.Elements.RadioButton;
using CheckBox=Dorrezo.Fxr.Elements.CheckBox;
using System;
using System.Text.RegularExpressions;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Medication
{
    #region Class Definitions
    internal class ApplyMedicationCommand
    {
        #region "Fields"
        /// <summary>
        /// Source of every MedicationSelector list this command works on, looked up by form
        /// instance id.
        /// </summary>
        private readonly BindableInstanceLookup _Lookup;
        /// <summary>
        /// Set at the start of Execute. The helpers that clear, check or search selectors read it,
        /// so they act on the instance of the latest Execute call.
        /// </summary>
        private string _InstanceId;
        /// <summary>
        /// Ids of the controls searched for in the form document.
        /// </summary>
        private const string _AuxiliaryRadioButtonIdentifier = "hilfsmittel";
        private const string _SerumRadioButtonIdentifier = "impfstoff";
        private const string _RecipeTextBoxIdentifier = "rezeptur";
        /// <summary>
        /// Fetched in the constructor and fetched again before each yes/no question.
        /// </summary>
        private IMessageDialogService _Service;
        /// <summary>
        /// Checkboxes that are disabled and unchecked when a recipe is applied.
        /// </summary>
        private readonly string[] autIdemIdentifier = new string[] { "autIdem1", "autIdem2", "autIdem3" };
        #endregion

        #region "Constructors"
        internal ApplyMedicationCommand(BindableInstanceLookup lookup)
        {
            _Lookup = lookup;
            _Service = ServiceManager.GetService<IMessageDialogService>();
        }
        #endregion

        #region "Methods"
        internal void Execute(Package package)
        {
            // Must be set before anything else, because the ask, clear and find helpers all look
            // up selectors by it.
            _InstanceId = package.RequestedFormularInstanceID;
            switch (DeterminePackageType(package))
            {
                // The question is asked only when medications are present. On yes they are
                // cleared. The radio button is checked either way, and the auxiliary goes to the
                // first selector.
                case MedicationType.Auxiliary:
                    if (AskUserToAbolishMedications())
                    {
                        ClearAllMedications();
                    }
                    ChangeCheckedStateOfAuxiliaryRadioButton(true);
                    ApplyAuxiliary(package);
                    break;

                // DiGA packages take the same path as medications. Auxiliaries are cleared and the
                // radio button set from SetRecipe7Tag only when the user answers yes.
                case MedicationType.Medication:
                case MedicationType.DiGA:
                    if (AskUserToAbolishAuxiliaries())
                    {
                        ClearAllAuxiliaries();
                        ChangeCheckedStateOfAuxiliaryRadioButton(package.SetRecipe7Tag);
                    }
                    ApplyMedicament(package);
                    break;

                // Free text clears auxiliaries without asking.
                case MedicationType.Freetext:
                    ClearAllAuxiliaries();
                    ChangeCheckedStateOfAuxiliaryRadioButton(package.SetRecipe7Tag);
                    ApplyText(package);
                    break;

                case MedicationType.AuxiliaryFreetext:
                    ClearAllMedications();
                    ChangeCheckedStateOfAuxiliaryRadioButton(true);
                    ApplyText(package);
                    break;

                // A recipe replaces the selectors: they are hidden and switched to the Recipe
                // type, and the text goes into the recipe text box.
                case MedicationType.Recipe:
                    ClearAllMedications();
                    ChangeCheckedStateOfAuxiliaryRadioButton(false);
                    DisableAllAutIdemCheckboxes();
                    DisableAuxiliaryRadioButton();
                    DisableSerumRadioButton();
                    ChangeVisibleStateOfAllSelectors();
                    ChangeSelectorTypes(MedicationType.Recipe);
                    ApplyRecipe(package);
                    break;
            }
        }

        /// <summary>
        /// Writes the description into the recipe text box, if there is one. An "ad &lt;n&gt;"
        /// amount can be scaled: the user enters an amount and factor = entered / n. The ad value
        /// is rounded to a whole number, and every other bracketed value is scaled to two decimals.
        /// </summary>
        private void ApplyRecipe(Package package)
        {
            TextBox recipeText = FindRecipeTextBox();
            if (recipeText != null)
            {
                recipeText.Visible = true;

                string newRecipeText = package.Description;

                #region Dynamische Größe ersetzen 
                // Scaling is attempted only when the description contains both angle brackets.
                // Otherwise it is written unchanged.
                if (newRecipeText.Contains("<") && newRecipeText.Contains(">"))
                {
                    // The first pattern finds "ad <digits>"; the second finds any bracketed run of
                    // digits, dots and commas.
                    string DynamikPackungsgroßePattern = @"ad <([0-9]*)>";
                    string IngredientenMengePattern = @"<([0-9.,]*)>";

                    Regex rex = new Regex(DynamikPackungsgroßePattern);

                    if ((rex.IsMatch(newRecipeText)))
                    {
                        // Only the first "ad" match is used.
                        var wert = rex.Matches(newRecipeText)[0];
                        // Strips "ad <" and ">" to leave the bare number, e.g. "ad <100>" becomes
                        // "100".
                        string defPackSize = wert.Value.Replace("ad <", "").Replace(">", "").Replace(".", ",").Trim();
                        int defPackSizeAsInt = 0;
                        if(int.TryParse(defPackSize, out defPackSizeAsInt))
                        {
                            InputDialog idialog = new InputDialog(DialogInputType.Numeric, "Bitte geben Sie die herzustellende Menge in Prozent ein", "Prozent:", defPackSizeAsInt.ToString());

                            // If the dialog is cancelled or the input does not parse, the original
                            // description is written unchanged.
                            if (idialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                double digits = 0;
                                if (double.TryParse(idialog.Value.Replace(".", ","), out digits))
                                {
                                    // Example: the default is 100 and the user enters 50, so the
                                    // factor is 0.5 and "ad <100>" becomes "ad 50".
                                    double multfaktor = digits / defPackSizeAsInt;
                                    //Größe ersetzen
                                    newRecipeText = newRecipeText.Replace(wert.Value, "ad !!######!!" + (defPackSizeAsInt * multfaktor).ToString("0").Replace(",", ".") + "!!######!!");

                                    // The scaled ad value is wrapped in "!!######!!" markers
                                    // instead of angle brackets, so this pattern no longer matches
                                    // it.
                                    rex = new Regex(IngredientenMengePattern);
                                    rex.Matches(newRecipeText);

                                    int searchStart = 0;
                                    while (rex.IsMatch(newRecipeText, searchStart))
                                    {
                                        var datasMatch = rex.Match(newRecipeText, searchStart);
                                        // Each search starts just after the previous match, which
                                        // moves the loop through the text.
                                        searchStart = datasMatch.Index + datasMatch.Length;
                                        if (datasMatch != null)
                                        {
                                            if (datasMatch.Index > 2)
                                            {
                                                string factorCharTest = newRecipeText.Substring(datasMatch.Index - 2, 3);
                                                if (!factorCharTest.Contains("ad "))
                                                {
                                                    string ingridientsCount = datasMatch.Value.Replace("<", "").Replace(">", "").Replace(".", ",").Trim();
                                                    double ingridientsSize = 0;
                                                    // Replace changes every identical bracketed value at
                                                    // once. Example with factor 0.5: "<4>" becomes
                                                    // "2.00", again wrapped in markers so it is not
                                                    // scaled twice.
                                                    if (double.TryParse(ingridientsCount, out ingridientsSize))
                                                    {
                                                        newRecipeText = newRecipeText.Replace(datasMatch.Value, "!!######!!" + (ingridientsSize * multfaktor).ToString("0.00").Replace(",", ".") + "!!######!!");
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Removes the markers and leaves only the plain scaled
                                    // numbers.
                                    newRecipeText = newRecipeText.Replace("!!######!!", "").Replace("!!######!!", "");
                                }
                            }
                        }
                        
                    }

                }
                #endregion

                recipeText.Text = newRecipeText;
            }
        }

        private void ApplyMedicament(Package package)
        {
            // Selectors of the form instance named in the package.
            IList<MedicationSelector> selectors = _Lookup.GetAndCast<MedicationSelector>(package.RequestedFormularInstanceID);

            if (package.Type == PrescriptionPackageType.DiGA)
            {
                // A DiGA needs free selectors: not in auxiliary or auxiliary free text mode and
                // holding no medication.
                List<MedicationSelector> DiGASelectors = getThreeEmptySlotsForDiGAs((List<MedicationSelector>)selectors);

                // The DiGA is applied only when exactly three free selectors exist. With any other
                // number the method writes nothing.
                if (!DiGASelectors.IsNullOrEmpty() && DiGASelectors.Count == 3)
                {
                    // we want to have the slots sorted by name before we write the data
                    DiGASelectors.Sort(new MedicationSelectorNameComparer());
                    string newSystematikKey = "Digitale Gesundheitsanwendung";
                    
                    // Apply DiGA-systematics in first slot
                    DiGASelectors[0].Apply(FxrMedicationMarshaller.MarshallEmptyMedicationFromString(newSystematikKey));
                    // All three slots are disabled after filling: the first holds the fixed text,
                    // the second the marshalled package and the third the package name.
                    DiGASelectors[0].Enabled = false;

                    // Apply the chosen DiGA in second slot
                    DiGASelectors[1].Apply(MarshallPackage(package));
                    DiGASelectors[1].Enabled = false;

                    DiGASelectors[2].Apply(FxrMedicationMarshaller.MarshallEmptyMedicationFromString(package.PackageName));
                    DiGASelectors[2].Enabled = false;

                    return;
                }
            }
            else
            {
                // The first selector that accepts the medication receives it. If none accepts it,
                // nothing is applied.
                foreach (MedicationSelector selector in selectors)
                {
                    if (selector.CanApplyMedication(MarshallPackage(package)))
                    {
                        selector.Apply(MarshallPackage(package));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns every free selector, not just three; the caller checks the count.
        /// </summary>
        private List<MedicationSelector> getThreeEmptySlotsForDiGAs(List<MedicationSelector> medSelectors)
        {
            List<MedicationSelector> validSelectors = new List<MedicationSelector>();
            foreach (MedicationSelector medSel in medSelectors)
            { 
                if (!medSel.IsInAuxiliariesMode() && !medSel.IsInAuxiliariesFreetextMode() && !medSel.HasMedication)
                {
                    validSelectors.Add(medSel);
                }
            }

            return validSelectors;
        }

        private void ApplyText(Package package)
        {
            IList<MedicationSelector> selectors = _Lookup.GetAndCast<MedicationSelector>(package.RequestedFormularInstanceID);

            // Only the first selector is considered. If it rejects the text, nothing is applied.
            foreach (MedicationSelector selector in selectors)
            {
                if (!selector.CanApplyMedication(MarshallPackage(package)))
                {
                    break;
                }
                selector.Apply(MarshallPackage(package));
                break;
            }
        }

        private void ApplyAuxiliary(Package package)
        {
            IList<MedicationSelector> selectors =
                _Lookup.GetAndCast<MedicationSelector>(package.RequestedFormularInstanceID);

            // The first selector receives the auxiliary without a CanApplyMedication check. With
            // no selectors, nothing happens.
            foreach (MedicationSelector selector in selectors)
            {
                selector.Apply(MarshallPackage(package));
                break;
            }
        }

        /// <summary>
        /// Returns true only when auxiliaries exist and the user answers yes. With none present, no
        /// dialog appears and the result is false. On no, the auxiliary radio button is toggled.
        /// </summary>
        private bool AskUserToAbolishAuxiliaries()
        {
            _Service = ServiceManager.GetService<IMessageDialogService>();
            DialogResult result = DialogResult.No;

            if (AreAuxiliariesAvailable())
            {
                result = _Service.YesNo(SR.Caption_Question, SR.RecipePluginSet_AbolishCurrentData, MessageBoxIcon.Question);

                if (result == DialogResult.No)
                {
                    var radioButton = FindRadioButton(_AuxiliaryRadioButtonIdentifier);
                    if (radioButton != null)
                    {
                        radioButton.Checked = !radioButton.Checked;
                    }
                }
            }

            return result == DialogResult.Yes;
        }

        /// <summary>
        /// Like AskUserToAbolishAuxiliaries, but asks when selectors hold medications.
        /// </summary>
        private bool AskUserToAbolishMedications()
        {
            _Service = ServiceManager.GetService<IMessageDialogService>();
            DialogResult result = DialogResult.No;

            if (AreMedicationsAvailable())
            {
                result = _Service.YesNo(SR.Caption_Question, SR.RecipePluginSet_AbolishCurrentData, MessageBoxIcon.Question);

                if (result == DialogResult.No)
                {
                    var radioButton = FindRadioButton(_AuxiliaryRadioButtonIdentifier);
                    if (radioButton != null)
                    {
                        radioButton.Checked = !radioButton.Checked;
                    }
                }
            }

            return result == DialogResult.Yes;
        }

        private bool AreMedicationsAvailable()
        {
            var selectors = _Lookup.GetAndCast<MedicationSelector>(_InstanceId);

            foreach (MedicationSelector medicationSelector in selectors)
            {
                // Only entries whose type is exactly Medication count; free text entries do not.
                if (medicationSelector.HasMedication && medicationSelector.Medication.Type == MedicationType.Medication)
                {
                    return true;
                }
            }
            return false;
        }

        private bool AreAuxiliariesAvailable()
        {
            var selectors = _Lookup.GetAndCast<MedicationSelector>(_InstanceId);

            foreach (MedicationSelector medicationSelector in selectors)
            {
                if (medicationSelector.HasMedication && medicationSelector.Medication.Type == MedicationType.Auxiliary)
                {
                    return true;
                }
            }
            return false;
        }

        private void DisableAuxiliaryRadioButton()
        {
            RadioButton radioButton = FindRadioButton(_AuxiliaryRadioButtonIdentifier);
            if (radioButton != null)
            {
                radioButton.Enabled = false;
                radioButton.Checked = false;
            }
        }

        private void DisableSerumRadioButton()
        {
            RadioButton radioButton = FindRadioButton(_SerumRadioButtonIdentifier);
            if (radioButton != null)
            {
                radioButton.Enabled = false;
                radioButton.Checked = false;
            }
        }

        private void DisableAllAutIdemCheckboxes()
        {
            // Each checkbox is found by searching forward through the document for a component
            // with a matching Id.
            var interaction = new Interaction<Component>(FindDocument());

            foreach (string identifier in autIdemIdentifier)
            {
                var checkBox = interaction.Find(DirectionKind.Forward, delegate(Component component)
                                                                        { return component.Id.Equals(identifier); }) as
                               CheckBox;

                if (checkBox != null)
                {
                    checkBox.Enabled = false;
                    checkBox.Checked = false;
                }
            }
        }

        private void ChangeCheckedStateOfAuxiliaryRadioButton(bool state)
        {
            RadioButton radioButton = FindRadioButton(_AuxiliaryRadioButtonIdentifier);
            if (radioButton != null)
            {
                // The text is set each time before the checked state.
                radioButton.Text = "AuxiliarySearch";
                radioButton.Checked = state;
            }
        }

        private void ClearAllMedications()
        {
            IList<MedicationSelector> selectors = _Lookup.GetAndCast<MedicationSelector>(_InstanceId);

            foreach (MedicationSelector selector in selectors)
            {
                // Only selectors in medication or medication free text mode are emptied; auxiliary
                // entries stay.
                if (selector.IsInMedicationMode() || selector.IsInMedicationFreetextMode())
                {
                    selector.Medication = null;
                }
            }
        }

        private void ClearAllAuxiliaries()
        {
            IList<MedicationSelector> selectors = _Lookup.GetAndCast<MedicationSelector>(_InstanceId);

            foreach (MedicationSelector selector in selectors)
            {
                // Only selectors in auxiliary or auxiliary free text mode are emptied.
                if (selector.IsInAuxiliariesMode() || selector.IsInAuxiliariesFreetextMode())
                {
                    selector.Medication = null;
                }
            }
        }

        private RadioButton FindRadioButton(string id)
        {
            Interaction<Component> interaction = new Interaction<Component>(FindDocument());
            return interaction.Find(
                DirectionKind.Forward,
                component => component.Id.Equals(id)) as
                   RadioButton;
        }

        private TextBox FindRecipeTextBox()
        {
            Interaction<Component> interaction = new Interaction<Component>(FindDocument());
            return interaction.Find(
                DirectionKind.Forward,
                component => component.Id.Equals(_RecipeTextBoxIdentifier)) as
                   TextBox;
        }

        /// <summary>
        /// Walks backward from the first selector to its Document. This needs at least one
        /// selector, since indexing an empty list throws.
        /// </summary>
        private Document FindDocument()
        {
            IList<MedicationSelector> selectors = _Lookup.GetAndCast<MedicationSelector>(_InstanceId);

            return
                new Interaction<Component>(
                    selectors[0]).Find(
                        DirectionKind.Backward, Filters.Document) as Document;
        }

        /// <summary>
        /// Used only on the recipe path, which switches every selector to the Recipe type.
        /// </summary>
        private void ChangeSelectorTypes(MedicationType type)
        {
            IList<MedicationSelector> selectors = _Lookup.GetAndCast<MedicationSelector>(_InstanceId);

            foreach (MedicationSelector selector in selectors)
            {
                selector.SelectorType = type;
            }
        }

        private void ChangeVisibleStateOfAllSelectors()
        {
            IList<MedicationSelector> selectors = _Lookup.GetAndCast<MedicationSelector>(_InstanceId);

            foreach (MedicationSelector selector in selectors)
            {
                selector.Visible = false;
            }
        }

        private static MedicationType DeterminePackageType(Package package)
        {
            // Any package type not listed below falls back to Medication.
            MedicationType type = MedicationType.Medication;

            switch (package.Type)
            {
                case PrescriptionPackageType.Auxiliary:
                    type = MedicationType.Auxiliary;
                    break;

                case PrescriptionPackageType.Medication:
                    type = MedicationType.Medication;
                    break;

                case PrescriptionPackageType.Freetext:
                    type = MedicationType.Freetext;
                    break;

                case PrescriptionPackageType.AuxiliaryFreetext:
                    type = MedicationType.AuxiliaryFreetext;
                    break;

                case PrescriptionPackageType.Recipe:
                    type = MedicationType.Recipe;
                    break;
                case PrescriptionPackageType.DiGA:
                    type = MedicationType.DiGA;
                    break;
            }

            return type;
        }

        private static Dorrezo.Fxr.Elements.Medication MarshallPackage(Package package)
        {
            // The second argument is true only for DiGA packages.
            return FxrMedicationMarshaller.MarshallPackage(package,
                package.Type == PrescriptionPackageType.DiGA);
        }
        #endregion
    }
    #endregion
}
