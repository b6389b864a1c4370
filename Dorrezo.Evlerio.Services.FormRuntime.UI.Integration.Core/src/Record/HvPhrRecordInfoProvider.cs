namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using System;
    using System.Text;
    using Dorrezo.Evlerio.Beo;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Beo.Remedy;
    using Dorrezo.Fxr;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

    /// <summary>
    /// Phr info provider for the hv form. Due to a changing display name if
    /// the radio button field has changed we need to implement the appropriate calls.
    /// </summary>
    public class HvPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Local name for the hv, this is a short prefix indicating the type
        /// (maker) of form.
        /// </summary>
        private const string _DisplayName = "[HV]";

        /// <summary>
        /// Initializes a new instance of the <see cref="HvPhrRecordInfoProvider"/> class. 
        /// </summary>
        public HvPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // Only Muster13Neu is registered; the texts below read its controls by name.
            foreach (FormResolutionKey key in _FormKeys)
            {
                AddSupportedForm(key);
            }
        }

        /// <summary>
        /// Override for <see cref="GetFormPrintedRecordText"/>.
        /// </summary>
        /// <param name="form">The form to get the name from (assumed to still be loaded)</param>
        /// <returns>The name of the form as stored in patient health records.</returns>
        public override string GetFormPrintedRecordText(IForm form)
        {
            StringBuilder text = new StringBuilder();

            // The prefix depends on which therapy radio button is checked, so it is read from the
            // form and not taken from the constant.
            text.Append(this.GetDisplayName(form));

            string formDetails = this.GetText(form);
            // " für " is added only when details were found, so an empty form gives "[HV] wurde
            // gedruckt am 05.03.2024".
            if (!string.IsNullOrEmpty(formDetails))
            {
                text.Append(" für ");
                text.Append(formDetails);
            }

            text.Append(" wurde gedruckt am ");
            text.Append(DateTime.Now.ToString("dd.MM.yyyy"));

            return text.ToString();
        }

        /// <summary>
        /// Override for <see cref="GetFormSavedRecordText"/>.
        /// </summary>
        /// <param name="form">The form to get the name from (assumed to still be loaded)</param>
        /// <returns>The name of the form as stored in patient health records.</returns>
        public override string GetFormSavedRecordText(IForm form)
        {
            StringBuilder text = new StringBuilder();

            text.Append(this.GetDisplayName(form));

            string formDetails = this.GetText(form);
            if (!string.IsNullOrEmpty(formDetails))
            {
                text.Append(" für ");
                text.Append(formDetails);
            }

            // Saved entries carry no date, unlike the printed and updated texts.
            text.Append(" wurde gespeichert");

            return text.ToString();
        }

        /// <summary>
        /// Override of <see cref="GetFormUpdatedRecordText"/>.
        /// </summary>
        /// <param name="form">The form to get the name from (assumed to still be loaded)</param>
        /// <returns>The name of the form as stored in patient health records.</returns>
        public override string GetFormUpdatedRecordText(IForm form)
        {
            StringBuilder text = new StringBuilder();

            text.Append(this.GetDisplayName(form));

            string formDetails = this.GetText(form);
            if (!string.IsNullOrEmpty(formDetails))
            {
                text.Append(" für ");
                text.Append(formDetails);
            }

            text.Append(" wurde aktualisiert am ");
            text.Append(DateTime.Now.ToString("dd.MM.yyyy"));

            return text.ToString();
        }

        /// <summary>
        /// Gets the system entry type required for a specific form type.
        /// </summary>
        /// <returns>Gets the system entry type required for a specific form type.</returns>
        public override SystemEntryType GetRecordEntryType()
        {
            return SystemEntryType.FormHeilmittelverordnung;
        }

        #region Custom member functions

        /// <summary>
        /// The override sequence for diagnosis group.
        /// </summary>
        /// <param name="form">The parent form.</param>
        /// <returns>A <see cref="string"/> containing the description of the
        /// selected diagnosis group.</returns>
        protected string GetText(IForm form)
        {
            // The columns used depend on whether this a podo or physio form ...
            StringBuilder sbText = new StringBuilder();

            // Whether the Diagnosegruppe combo box is present decides between the two control
            // layouts read below.
            GridComboBox comboBox = FindComponent<GridComboBox>("Diagnosegruppe", form);

            TextBox tbLeitsymptomatik = null;
            TextBox tbHeilmittelMenge = null;
            string hiddenInfo = string.Empty;
            TextBox tbProWoche = null;

            TextBox tbHiddenInfo = FindComponent<TextBox>("HiddenInfo", form);
            if (tbHiddenInfo != null)
            {
                hiddenInfo = tbHiddenInfo.Text;
            }

            if (comboBox != null)
            {
                // A non-empty prefix parsed from HiddenInfo leads the details; it is added without
                // a comma because it already ends with ": ".
                string prefix = RemedyHelper.ParseIsLHM(hiddenInfo, true);
                // It's a physio
                if (!string.IsNullOrEmpty(prefix))
                {
                    AddText(sbText, prefix + ": ", false);
                }

                if (comboBox != null && comboBox.SelectedItem != null)
                {
                    // The first and second columns of the selected row are joined by "-" with no
                    // separating comma, e.g. "WS-Wirbelsäule".
                    AddText(sbText, comboBox.SelectedItem.GetDisplayValue(0), false);
                    AddText(sbText, "-", false);
                    AddText(sbText, comboBox.SelectedItem.GetDisplayValue(1), false);
                }

                // try to gather first icd from diagnose dialog
                DiagnosesSelector diagnoseICDSelector = FindComponent<DiagnosesSelector>("diagnoseICD", form);
                if (diagnoseICDSelector != null && diagnoseICDSelector.HasSelectedDiagnosis)
                {
                    // The ICD code is comma-separated from the previous text, or starts the text
                    // if nothing came before.
                    AddText(sbText, diagnoseICDSelector.SelectedDiagnosis.IcdCode);
                }

                tbLeitsymptomatik = FindComponent<TextBox>("LeitsymptomatikBeschreibung", form);
                if (tbLeitsymptomatik != null && !string.IsNullOrEmpty(tbLeitsymptomatik.Text))
                {
                    AddText(sbText, tbLeitsymptomatik.Text);
                }

                // The variable now holds the remedy text box, not the symptom description.
                tbLeitsymptomatik = FindComponent<TextBox>("Heilmittel1", form);
                // Get the Stuff
                tbHeilmittelMenge = FindComponent<TextBox>("Behandlungseinheiten1", form);
                if (tbHeilmittelMenge != null && !string.IsNullOrEmpty(tbHeilmittelMenge.Text))
                {
                    // An amount is written as "6x " and comma-separated; the remedy name then
                    // follows directly, e.g. ", 6x KG".
                    AddText(sbText, tbHeilmittelMenge.Text + "x ");
                }
                else
                {
                    if (tbLeitsymptomatik != null && !string.IsNullOrEmpty(tbLeitsymptomatik.Text))
                    {
                        // Without an amount, a lone space keeps the comma and space before the
                        // remedy name.
                        AddText(sbText, " ");
                    }
                }

                if (tbLeitsymptomatik != null && !string.IsNullOrEmpty(tbLeitsymptomatik.Text))
                {
                    AddText(sbText, tbLeitsymptomatik.Text, false);
                }

                // Second remedy slot, built the same way as the first.
                tbLeitsymptomatik = FindComponent<TextBox>("Heilmittel2", form);
                // Get the Stuff
                tbHeilmittelMenge = FindComponent<TextBox>("Behandlungseinheiten2", form);
                if (tbHeilmittelMenge != null && !string.IsNullOrEmpty(tbHeilmittelMenge.Text))
                {
                    AddText(sbText, tbHeilmittelMenge.Text + "x ");
                }
                else
                {
                    if (tbLeitsymptomatik != null && !string.IsNullOrEmpty(tbLeitsymptomatik.Text))
                    {
                        AddText(sbText, " ");
                    }
                }
                
                if (tbLeitsymptomatik != null && !string.IsNullOrEmpty(tbLeitsymptomatik.Text))
                {
                    AddText(sbText, tbLeitsymptomatik.Text, false);
                }

                // Third remedy slot, built the same way.
                tbLeitsymptomatik = FindComponent<TextBox>("Heilmittel3", form);
                // Get the Stuff
                tbHeilmittelMenge = FindComponent<TextBox>("Behandlungseinheiten3", form);
                if (tbHeilmittelMenge != null && !string.IsNullOrEmpty(tbHeilmittelMenge.Text))
                {
                    AddText(sbText, tbHeilmittelMenge.Text + "x ");
                }
                else
                {
                    if (tbLeitsymptomatik != null && !string.IsNullOrEmpty(tbLeitsymptomatik.Text))
                    {
                        AddText(sbText, " ");
                    }
                }

                if (tbLeitsymptomatik != null && !string.IsNullOrEmpty(tbLeitsymptomatik.Text))
                {
                    AddText(sbText, tbLeitsymptomatik.Text, false);
                }

                // The supplementary remedy uses its own amount field but follows the same pattern.
                tbLeitsymptomatik = FindComponent<TextBox>("ErgaenzendesHeilmittel", form);
                tbHeilmittelMenge = FindComponent<TextBox>("BehandlungseinheitenErgaenzend", form);
                // Get the Stuff
                if (tbHeilmittelMenge != null && !string.IsNullOrEmpty(tbHeilmittelMenge.Text))
                {
                    AddText(sbText, tbHeilmittelMenge.Text + "x ");
                }
                else
                {
                    if (tbLeitsymptomatik != null && !string.IsNullOrEmpty(tbLeitsymptomatik.Text))
                    {
                        AddText(sbText, " ");
                    }
                }
                if (tbLeitsymptomatik != null && !string.IsNullOrEmpty(tbLeitsymptomatik.Text))
                {
                    AddText(sbText, tbLeitsymptomatik.Text, false);
                }
            }
            else
            {
                // It's an ergo or logo ...
                tbLeitsymptomatik = FindComponent<TextBox>("Indikation", form);
                // The indication starts the text with no comma; an empty text adds nothing.
                if (tbLeitsymptomatik != null)
                {
                    AddText(sbText, tbLeitsymptomatik.Text, false);
                }

                tbHeilmittelMenge = FindComponent<TextBox>("Menge1", form);
                if (tbHeilmittelMenge != null)
                {
                    // With an empty amount this still adds "x ", since only a missing text box
                    // skips it.
                    AddText(sbText, tbHeilmittelMenge.Text + "x ");
                }

                tbLeitsymptomatik = FindComponent<TextBox>("Heilm1b", form);
                if (tbLeitsymptomatik != null && !string.IsNullOrEmpty(tbLeitsymptomatik.Text))
                {
                    AddText(sbText, tbLeitsymptomatik.Text, false);
                }

                // check if its announcement or oneTime
                tbProWoche = FindComponent<TextBox>("Anz1", form);
                if (tbProWoche != null && !string.IsNullOrEmpty(tbProWoche.Text))
                {
                    // "x pro Woche" is added only if the weekly count parses as an integer;
                    // otherwise the raw text is shown in brackets, e.g. " (2x pro Woche)" or "
                    // (bei Bedarf)".
                    AddText(sbText, " (" + tbProWoche.Text + (tbProWoche.Text.IsNumericInt() ? "x pro Woche" : string.Empty) + ")", false);
                }
            }
            return sbText.ToString();
        }

        /// <summary>
        /// Adds text to an existing string builder. Basically we need to
        /// do this twice so we might as well write it as a cheap method.
        /// </summary>
        /// <param name="sb">The string builder to add text to.</param>
        /// <param name="text">The text to add to the string builder.</param>
        /// <param name="comma">The flag if a komma is used of not.</param>
        private void AddText(StringBuilder sb, string text, bool comma = true)
        {
            // Null or empty text is ignored, so missing fields never leave stray commas.
            if (sb != null && !string.IsNullOrEmpty(text))
            {
                // No comma is written at the start, so the first item begins the text.
                if (comma && sb.Length > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(text);
            }
        }

        /// <summary>
        /// Gets the applicable display name based on bools in the form.
        /// </summary>
        /// <param name="form">The form hosting the <see cref="RadioButton"/>.</param>
        /// <returns>The applicable name or default based on radion button controls.</returns>
        private string GetDisplayName(IForm form)
        {
            // The buttons are checked in this order and the first checked one wins; if none is
            // checked, the base "[HV]" prefix is used.
            RadioButton rb1 = FindComponent<RadioButton>("HAPhysiotherapie", form);
            if (rb1 != null && rb1.Checked)
            {
                return "[HV-PHYS]";
            }
            RadioButton rb2 = FindComponent<RadioButton>("HAPodologie", form);
            if (rb2 != null && rb2.Checked)
            {
                return "[HV-PODO]";
            }
            RadioButton rb3 = FindComponent<RadioButton>("HASSSSTherapie", form);
            if (rb3 != null && rb3.Checked)
            {
                return "[HV-LOGO]";
            }
            RadioButton rb4 = FindComponent<RadioButton>("HAErgotherapie", form);
            if (rb4 != null && rb4.Checked)
            {
                return "[HV-ERGO]";
            }

            RadioButton rb5 = FindComponent<RadioButton>("HAErnaehrung", form);
            if (rb5 != null && rb5.Checked)
            {
                return "[HV-ERNA]";
            }
            return _DisplayName;
        }
        #endregion

        #region Fields

        /// <summary>
        /// A list of supported resolution keys.
        /// </summary>
        private static readonly FormResolutionKey[] _FormKeys = new[]
            {
                FormularDefinitions.Muster13Neu
            };

        #endregion
    }
}
