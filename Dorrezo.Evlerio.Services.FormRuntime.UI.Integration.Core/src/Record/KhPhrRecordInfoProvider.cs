namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Fxr;
    using Dorrezo.Fxr.Elements;
    using System;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Information provider for patient record texts of beo forms.
    /// </summary>
    public class KhPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Both revisions are registered so either version of the form produces KH record texts.
        /// </summary>
        private static readonly FormResolutionKey[] _FormKeys =
        {
            FormularDefinitions.Muster02,
            FormularDefinitions.Muster02Rev1
        };

        /// <summary>
        /// Read in this order; index i of the resulting list is paired with the i-th diagnoses
        /// selector in GetDiagnosesDetailText.
        /// </summary>
        private static readonly string[] _FreeTextDiagnosisTextBoxIdentifier =
        {
            "diagnoseText1",
            "diagnoseText2",
            "diagnoseText3",
            "diagnoseText4",
            "diagnoseText5",
        };

        /// <summary>
        /// Prefix written at the start of every KH record text.
        /// </summary>
        private const string _DisplayName = "[KH]";

        /// <summary>
        /// Initializes a new instance of the <see cref="KhPhrRecordInfoProvider"/> class.
        /// </summary>
        public KhPhrRecordInfoProvider() : base(_DisplayName)
        {
            // AddSupportedForm skips duplicates, so repeating a key here is harmless.
            foreach (FormResolutionKey key in _FormKeys)
            {
                AddSupportedForm(key);
            }
        }

        /// <summary>
        /// Gets the form printed record text.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>Record text.</returns>
        public override string GetFormPrintedRecordText(IForm form)
        {
            // Example result: "[KH] wegen ... wurde gedruckt am 05.03.2024", or "[KH] wurde
            // gedruckt am 05.03.2024" when no diagnoses exist.
            var text = new StringBuilder(_DisplayName);
            text.Append(GetDiagnosesDetailText(form));
            text.Append(" wurde gedruckt am ");
            // The date is the time the text is built, not a date taken from the form.
            text.Append(DateTime.Now.ToString("dd.MM.yyyy"));
            return text.ToString();
        }

        /// <summary>
        /// Gets the form saved record text.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>Record text.</returns>
        public override string GetFormSavedRecordText(IForm form)
        {
            // Unlike print and update, the saved text carries no date.
            var text = new StringBuilder(_DisplayName);
            text.Append(GetDiagnosesDetailText(form));
            text.Append(" wurde gespeichert");
            return text.ToString();
        }

        /// <summary>
        /// Gets the form updated record text.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>Record text.</returns>
        public override string GetFormUpdatedRecordText(IForm form)
        {
            // Same layout as the printed text, with "aktualisiert" instead of "gedruckt".
            var text = new StringBuilder(_DisplayName);
            text.Append(GetDiagnosesDetailText(form));
            text.Append(" wurde aktualisiert am ");
            text.Append(DateTime.Now.ToString("dd.MM.yyyy"));
            return text.ToString();
        }

        /// <summary> Gets the entry type of the patient record for this provider.</summary>
        public override SystemEntryType GetRecordEntryType()
        {
            return SystemEntryType.Kh;
        }

        /// <summary>
        /// Gets the diagnoses detail text that contains the ICD and the diagnosis text.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>Diagnoses detail text.</returns>
        protected static string GetDiagnosesDetailText(IForm form)
        {
            var diagnosisText = new StringBuilder();
            // Selectors and free texts are matched by position; there must be at least as many
            // free-text boxes as selectors, or freeDiagnosisTexts[i] throws.
            var diagnosesSelectors = FindComponents<DiagnosesSelector>(form);
            var freeDiagnosisTexts = GetDiagnosisFreeText(form);
            for (int i = 0; i < diagnosesSelectors.Count; i++)
            {
                // Only selectors sitting in a Part whose parent is a Page can pass the page check
                // below; any other parent yields a null page and the selector is skipped.
                Part part = diagnosesSelectors[i].Parent as Part;

                Page page = null;
                if (part != null)
                {
                    page = part.Parent as Page;
                }

                // Only selectors on page one are written into the record text.
                if (page != null && page.Number == 1)
                {
                    // Without a selected diagnosis the free text is still written, with an empty
                    // diagnosis part.
                    diagnosisText.Append(diagnosesSelectors[i].HasSelectedDiagnosis
                                    ? PhrRecordInfoTextHelper.CreateInfoText(
                                        diagnosesSelectors[i].SelectedDiagnosis.ToString(),
                                        freeDiagnosisTexts[i])
                                    : PhrRecordInfoTextHelper.CreateInfoText(
                                        string.Empty,
                                        freeDiagnosisTexts[i]));
                }
            }

            // The prefix is added only when something was written, so a form without diagnoses
            // gets no dangling " wegen ".
            if (diagnosisText.Length > 0)
            {
                diagnosisText.Insert(0, " wegen ");
            }

            // Removes the separator left after the last entry.
            return PhrRecordInfoTextHelper.RemoveTrailingString(diagnosisText.ToString(), "; ");
        }

        /// <summary>
        /// Gets the list of free texts in the form's diagnose text boxes.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>List of diagnose texts as strings.</returns>
        private static IList<string> GetDiagnosisFreeText(IForm form)
        {
            // One entry per identifier, in the order of _FreeTextDiagnosisTextBoxIdentifier.
            IList<string> diagnosisFreeTextList = new List<string>();

            foreach (var textBoxIdentifier in _FreeTextDiagnosisTextBoxIdentifier)
            {
                // Every listed text box is expected to exist on the form; a missing one makes this
                // throw.
                diagnosisFreeTextList.Add(FindComponent<TextBox>(textBoxIdentifier, form).Text);
            }

            return diagnosisFreeTextList;
        }
    }
}
