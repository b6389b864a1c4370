using System.Collections.Generic;
using System.Text;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Common;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using Medication = Dorrezo.Fxr.Elements.Medication;

    /// <summary>
    /// A <see cref="RecipePhrRecordInfoProvider"/>.
    /// </summary>
    internal abstract class RecipePhrRecordInfoProvider: PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Kept for the texts below; it is also passed to the base constructor.
        /// </summary>
        private readonly string _RecipeName;
        const string _DispensingTextBoxIdentifier = "rezeptur";

        /// <summary>
        /// Initializes a new instance of the <see cref="RecipePhrRecordInfoProvider"/> class.
        /// </summary>
        /// <param name="recipeName">The recipe display name.</param>
        protected RecipePhrRecordInfoProvider(string recipeName)
            : base(recipeName)
        {
            // Rejects null or empty, because every record text starts with this name.
            Guard.ArgumentNotNullOrEmptyString(recipeName, "recipeName");

            _RecipeName = recipeName;
        }

        /// <summary>
        /// Gets the form's printed record text. 
        /// </summary>
        /// <param name="form">The printed form.</param>
        /// <returns>The printed record string.</returns>
        public override string GetFormPrintedRecordText(IForm form)
        {
            // Example result: "[Privaterezept] für Aspirin wurde gedruckt am 03.04.2015"; without
            // inner text the " für " part is left out.
            StringBuilder bldr = new StringBuilder();

            bldr.Append(_RecipeName);

            // Get the inner text
            string innerText = string.Empty;
            // A selected aid on a form marked as auxiliary takes priority; otherwise medications
            // or the free dispensing text are used.
            if (IsRealAuxiliary(form))
            {
                innerText = GetAuxiliaryText(form);
            }
            else
            {
                innerText = GetMedicationText(form);
            }

            // Apply it
            if (!string.IsNullOrEmpty(innerText))
            {
                bldr.Append(" für ");
                bldr.Append(innerText);
            }

            bldr.Append(" wurde gedruckt am ");
            // Uses the local clock and a fixed German day.month.year format, whatever the culture.
            bldr.Append(System.DateTime.Now.ToString("dd.MM.yyyy"));

            return bldr.ToString();
        }

        /// <summary>
        /// Gets the form's saved record text. 
        /// </summary>
        /// <param name="form">The saved form.</param>
        /// <returns>The saved record string.</returns>
        public override string GetFormSavedRecordText(IForm form)
        {
            StringBuilder bldr = new StringBuilder();

            bldr.Append(_RecipeName);

            // Get the inner text
            string innerText = string.Empty;
            if (IsRealAuxiliary(form))
            {
                innerText = GetAuxiliaryText(form);
            }
            else
            {
                innerText = GetMedicationText(form);
            }

            // Apply it
            if (!string.IsNullOrEmpty(innerText))
            {
                bldr.Append(" für ");
                bldr.Append(innerText);
            }

            // Saved text has no date, unlike printed and updated texts.
            bldr.Append(" wurde gespeichert");

            return bldr.ToString();
        }


        /// <summary>
        /// Gets the form's updated record text. 
        /// </summary>
        /// <param name="form">The updated form.</param>
        /// <returns>The updated record string.</returns>
        public override string GetFormUpdatedRecordText(IForm form)
        {
            StringBuilder bldr = new StringBuilder();

            bldr.Append(_RecipeName);

            // Get the inner text
            string innerText = string.Empty;
            if (IsRealAuxiliary(form))
            {
                innerText = GetAuxiliaryText(form);
            }
            else
            {
                innerText = GetMedicationText(form);
            }

            // Apply it
            if (!string.IsNullOrEmpty(innerText))
            {
                bldr.Append(" für ");
                bldr.Append(innerText);
            }

            bldr.Append(" wurde aktualisiert am ");
            bldr.Append(System.DateTime.Now.ToString("dd.MM.yyyy"));

            return bldr.ToString();
        }

        /// <summary>
        /// Gets the type of the <see cref="SystemEntryType"/> record entry.
        /// </summary>
        /// <returns>The <see cref="SystemEntryType"/>.</returns>
        public override SystemEntryType GetRecordEntryType()
        {
            return SystemEntryType.PatientReceiptRob;
        }

        #region Helper methods

        /// <summary>
        /// Composes the medication text from the form.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>The medication display text.</returns>
        protected static string GetMedicationText(IForm form)
        {
            StringBuilder bldr = new StringBuilder();
            
            // Only selectors that report HasMedication are collected; Empty entries are skipped
            // below so no stray separators appear.
            var medList = GetMedications(form);
            int addedCount = 0;
            foreach (var med in medList)
            {
                if (!med.Equals(Medication.Empty))
                {
                    if (addedCount > 0)
                    {
                        bldr.Append(", ");
                    }
                    bldr.Append(med.ToString());
                    addedCount++;
                }
            }

            // Dispensing text is a fallback only when no real medication gave any text.
            if (string.IsNullOrEmpty(bldr.ToString()))
            {
                bldr.Append(GetDispensing(form));
            }

            return bldr.ToString();
        }

        /// <summary>
        /// Determines if the is auxiliary radio button is checked.
        /// </summary>
        /// <param name="form">The form</param>
        /// <returns>True if checked.</returns>
        private bool isAuxiliaryChecked(IForm form)
        {
            bool isAuxiliary = false;
            // A missing radio button counts as not auxiliary.
            var isAuxiliuary = form.FindByIdAndCast<RadioButton>("hilfsmittel");
            if (isAuxiliuary != null)
                isAuxiliary = isAuxiliuary.Checked; // Is this a Auxiliary ?
            return isAuxiliary;
        }

        /// <summary>
        /// Determines if the form instance has an actual Auxiliary for the printout.
        /// </summary>
        /// <param name="form">The form</param>
        /// <returns>True if it does.</returns>
        private bool IsRealAuxiliary(IForm form)
        {
            bool isAuxiliary = false;

            // All four conditions must hold: the box is checked, the selector exists, it has a
            // medication, and that medication is flagged as an aid.
            if (isAuxiliaryChecked(form))
            {
                // is there a selected auxiliary that we should use instead of the values in dispensing?
                var auxSelector = form.FindByIdAndCast<MedicationSelector>("auxiliariesSelector1");
                if (auxSelector != null)
                {
                    if (auxSelector.HasMedication)
                    {
                        if (auxSelector.Medication != null)
                        {
                            if (auxSelector.Medication.IsAuxilliary)
                            {
                                isAuxiliary = true;
                            }
                        }
                    } 
                }
            }

            return isAuxiliary;
        }
 
        /// <summary>
        /// Determines if the form instance has an pcn Auxiliary for the printout.
        /// </summary>
        /// <param name="form">The form</param>
        /// <returns>True if it does.</returns>
        private bool IsPcnAuxiliary(IForm form)
        {
            bool isAuxiliary = false;

            if (isAuxiliaryChecked(form))
            {
                var meds = GetMedications(form);
                if (meds != null)
                {
                    foreach (var med in meds)
                    {
                        if (med != null)
                        {
                            isAuxiliary = true;
                            break;
                        }
                    }
                }
            }

            return isAuxiliary;
        }

        /// <summary>
        /// Gets the auxiliary text for the form.
        /// </summary>
        /// <param name="form">The form</param>
        /// <returns>The auxiliary text</returns>
        private string GetAuxiliaryText(IForm form)
        {
            System.Text.StringBuilder auxiliaryText = new System.Text.StringBuilder();
            // Controls that are missing are skipped, so forms lacking any of these still produce
            // partial text.
            var auxCountTextBox = form.FindByIdAndCast<TextBox>("menge1");
            var diaSelTextBox = form.FindByIdAndCast<TextBox>("diaSel");
            var auxSelector = form.FindByIdAndCast<MedicationSelector>("auxiliariesSelector1");

            // get the auxiliary
            if (auxSelector != null)
            {
                if (auxSelector.Medication != null)
                {
                    if (!string.IsNullOrEmpty(auxSelector.Medication.DisplayText))
                    {
                        // Each part adds its own ", " separator, so the text can end in a comma
                        // when later parts are empty.
                        auxiliaryText.Append(auxSelector.Medication.DisplayText);
                        auxiliaryText.Append(", ");
                    }
                }
            }

            // get the number
            var auxCountTextBox1 = form.FindByIdAndCast<TextBox>("auxiliariesNumber1");
            if (auxCountTextBox1 != null)
            {
                if (!string.IsNullOrEmpty(auxCountTextBox1.Text))
                {
                    auxiliaryText.Append(auxCountTextBox1.Text);
                    auxiliaryText.Append(", ");
                }
            }

            // get the diagnosis
            if (diaSelTextBox != null)
            {
                if (!string.IsNullOrEmpty(diaSelTextBox.Text))
                {
                    auxiliaryText.Append(diaSelTextBox.Text);
                    auxiliaryText.Append(", ");
                }
            }

            if (auxCountTextBox != null)
            {
                if (!string.IsNullOrEmpty(auxCountTextBox.Text))
                {
                    try
                    {
                        // this indicates that the frequency of the dispenser shall be printed in the text of the phr record entry
                        int auxCount = System.Int32.Parse(auxCountTextBox.Text);
                        if (auxCount > 1)
                        {
                            // Example: menge1 "3" appends "3 x!, ".
                            auxiliaryText.Append(auxCount).Append(" x!");
                            if (!string.IsNullOrEmpty(auxiliaryText.ToString()))
                            {
                                auxiliaryText.Append(", ");
                            }
                        }
                    }
                    catch (System.Exception) { }
                }
            }
            
            ComboBox freq = form.FindByIdAndCast<ComboBox>("haufigkeit1");
            if (freq != null)
            {
                if (freq.IsSelected)
                {
                    // Frequency goes last in parentheses, e.g. "(täglich)".
                    auxiliaryText.Append("(");
                    auxiliaryText.Append(freq.SelectedItem);
                    auxiliaryText.Append(")");
                }
            }

            return auxiliaryText.ToString();
        }

        private static IList<Medication> GetMedications(IForm form)
        {
            IList<Medication> allMeds = new List<Medication>();

            foreach (var medSelector in FindComponents<MedicationSelector>(form))
            {
                if (medSelector.HasMedication)
                {
                    allMeds.Add(medSelector.Medication);
                }
            }

            return allMeds;
        }
        
        private static string GetDispensing(IForm form)
        {
            string dispensingText = string.Empty;
            var dispensingTextBox = form.FindByIdAndCast<TextBox>(_DispensingTextBoxIdentifier);
            // The dispensing box is used only if visible; otherwise a visible "freetext" box is
            // used; if neither is visible the result is empty.
            if (dispensingTextBox != null && dispensingTextBox.Visible)
            {
                dispensingText = dispensingTextBox.Text;
                // Line breaks become spaces; one pass then collapses double spaces, so three or
                // more spaces in a row can still leave a double space.
                dispensingText = !string.IsNullOrEmpty(dispensingText) ? dispensingText.Replace("\r\n", " ") : string.Empty;
                dispensingText = dispensingText.Replace("  ", " ");
                dispensingText = dispensingText.Trim();
            }
            else
            {
                var freeTextTextBox = form.FindByIdAndCast<TextBox>("freetext");
                if (freeTextTextBox != null && freeTextTextBox.Visible)
                {
                    dispensingText = freeTextTextBox.Text;
                    dispensingText = !string.IsNullOrEmpty(dispensingText) ? dispensingText.Replace("\r\n", " ") : string.Empty;
                    dispensingText = dispensingText.Replace("  ", " ");
                    dispensingText = dispensingText.Trim();
                }
            } 
            return dispensingText;
        }

        #endregion
    }
}
