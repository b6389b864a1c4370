using System.Collections.Generic;
using System.Text;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// A <see cref="ReferralPhrRecordInfoProvider"/>.
    /// </summary>
    public class ReferralPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        #region class members

        /// <summary>
        /// One id is looked up both as a combo box and as a text box, since forms may use either
        /// control.
        /// </summary>
        const string _UeberweisungAnIdentifier = "ueberweisungAn";
        const string _TeilnahmeTextIdentifier = "Teilnahme VALRODEX";
        /// <summary>
        /// Position in this array has to match the order of the diagnosis selectors on the form,
        /// since both are read by the same index.
        /// </summary>
        readonly static string[] _FreeTextDiagnosisTextBoxIdentifier = new string[]
                                {"teilnahme", 
                                 "Auftrag2", 
                                 "Auftrag3"};
        private const string _DisplayName = "[Ü]";
        /// <summary>
        /// Besides the two FormularDefinitions keys, three versions of the billing referral form
        /// share one name and differ only by valid-from date.
        /// </summary>
        private readonly FormResolutionKey[] Keys = new[] { FormularDefinitions.Muster06,
                                                          FormularDefinitions.Muster06Rev1,
                                                          new FormResolutionKey("DORREZO_DE_Ueberweisungs_Abrechnungsschein", new System.DateTime(2008, 7, 1)),
                                                          new FormResolutionKey("DORREZO_DE_Ueberweisungs_Abrechnungsschein", new System.DateTime(2009, 7, 1)),
                                                          new FormResolutionKey("DORREZO_DE_Ueberweisungs_Abrechnungsschein", new System.DateTime(2009, 10, 1))
                                                         };

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ReferralPhrRecordInfoProvider"/> class.
        /// </summary>
        public ReferralPhrRecordInfoProvider() : base(_DisplayName)
        {
            foreach(var key in Keys)
            {
                AddSupportedForm(key);
            }
        }

        #region Overridden methods

        /// <summary>
        /// Gets the form's printed record text. 
        /// </summary>
        /// <param name="form">The printed form.</param>
        /// <returns>The printed record string.</returns>
        public override string GetFormPrintedRecordText(IForm form)
        {
            // Example: "[Ü] an Kardiologie wegen  I10 wurde gespeichert"; each detail part is
            // added only when it is non-empty.
            var bldr = new StringBuilder(_DisplayName);

            bldr.Append(GetDetailText(form));
            bldr.Append(" wurde gedruckt am ");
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
            var bldr = new StringBuilder(_DisplayName);

            bldr.Append(GetDetailText(form));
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
            var bldr = new StringBuilder(_DisplayName);

            bldr.Append(GetDetailText(form));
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
            return SystemEntryType.FormReferralRelated;
        }
        
        #endregion

        #region Helper methods

        /// <summary>
        /// Collect the detail text for the record entry.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>A string.</returns>
        private static string GetDetailText(IForm form)
        {
            var bldr = new StringBuilder();

            // Add ReferralToText
            var ReferralText = GetReferralToText(form);
            if (!string.IsNullOrEmpty(ReferralText))
            {
                bldr.Append(" an ")
                    .Append(ReferralText);

            }

            // Add DiagnosesDetailText
            var diagnosesText = GetDiagnosesDetailText(form);
            if (!string.IsNullOrEmpty(diagnosesText))
            {
                // Joins the referral target and the diagnoses text.
                bldr.Append(" wegen  ")
                    .Append(diagnosesText);
            }

            return bldr.ToString();
        }

        /// <summary>
        /// Collect the ReferralTo text for the record entry.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>A string.</returns>
        private static string GetReferralToText(IForm form)
        {
            var referralText = string.Empty;

            var dropDown = FindComponent<ComboBox>(_UeberweisungAnIdentifier, form);
            var freeText = FindComponent<TextBox>(_UeberweisungAnIdentifier, form);
            // dropdown first
            if(dropDown.IsNotNull() && !string.IsNullOrEmpty(dropDown.SelectedItem))
            {
                referralText = dropDown.SelectedItem;
            }
            // free text second to override
            if(freeText.IsNotNull() && !string.IsNullOrEmpty(freeText.Text))
            {
                referralText = freeText.Text;
            }
            
            return referralText;
        }

        /// <summary>
        /// Collect the details surrounding the selected an entered diagnoses.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>A string.</returns>
        protected static string GetDiagnosesDetailText(IForm form)
        {
            var bldr = new StringBuilder();

            var diagnosesSelectors = FindComponents<DiagnosesSelector>(form);
            var freeTextDiagnosesTextBoxes = GetDiagnosisFreeText(form);

            // Both branches read the free-text list at the same index only within its length.
            for (int diagnosesIndex = 0; diagnosesIndex < diagnosesSelectors.Count; diagnosesIndex++)
            {
                if (diagnosesSelectors[diagnosesIndex].HasSelectedDiagnosis)
                {
                    bldr.Append(PhrRecordInfoTextHelper.CreateInfoText(
                        diagnosesSelectors[diagnosesIndex].SelectedDiagnosis.ToString(),
                        diagnosesIndex < freeTextDiagnosesTextBoxes.Count ? freeTextDiagnosesTextBoxes[diagnosesIndex] : string.Empty,
                        _TeilnahmeTextIdentifier));
                }
                else if (diagnosesIndex < freeTextDiagnosesTextBoxes.Count)
                {
                    bldr.Append(PhrRecordInfoTextHelper.CreateInfoText(string.Empty,
                                 freeTextDiagnosesTextBoxes[diagnosesIndex],
                                 _TeilnahmeTextIdentifier));
                }
            }

            // Each info part ends in "; ", so the trailing separator is cut from the joined
            // result.
            return PhrRecordInfoTextHelper.RemoveTrailingString(bldr.ToString(), "; ");
        }

        /// <summary>
        /// Collect diagnosis free text from the form.
        /// </summary>
        /// <param name="form">The form</param>
        /// <returns>A list of free text diagnosis from the form.</returns>
        private static IList<string> GetDiagnosisFreeText(IForm form)
        {
            // There are three (hard coded) traditional free text diagnosis boxes
            // on the form.  Grab them all in order. 

            // This makes this code somewhat brittle to change, i.e. any changes here 
            // would likely require a coordinating change to the form being displayed
            IList<string> freeTextDiagnoses = new List<string>();
            foreach (var identifier in _FreeTextDiagnosisTextBoxIdentifier)
            {
                // Each of the three boxes is expected to exist; FindComponent's result is read
                // with no null check.
                freeTextDiagnoses.Add(FindComponent<TextBox>(identifier, form).Text);
            }

            return freeTextDiagnoses;
        }

        #endregion
    }
}
