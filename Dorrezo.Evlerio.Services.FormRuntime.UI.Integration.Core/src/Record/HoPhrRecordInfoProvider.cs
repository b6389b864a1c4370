namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Beo.Remedy;
    using Dorrezo.Fxr;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using System;
    using System.Text;

    /// <summary>
    /// Phr info provider for the podo form.
    /// </summary>
    public class HoPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Local name for the ho, this is a short prefix indicating the type
        /// (maker) of form.
        /// </summary>
        private const string _DisplayName = "[HO]";

        /// <summary>
        /// Initializes a new instance of the <see cref="HoPhrRecordInfoProvider"/> class. 
        /// </summary>
        public HoPhrRecordInfoProvider()
            : base(_DisplayName)
        {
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

            // This form always uses the fixed "[HO]" prefix; unlike HV, the prefix does not depend
            // on radio buttons.
            text.Append(_DisplayName);

            string formDetails = this.GetText(form);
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

            text.Append(_DisplayName);

            string formDetails = this.GetText(form);
            if (!string.IsNullOrEmpty(formDetails))
            {
                text.Append(" für ");
                text.Append(formDetails);
            }

            // Saved entries carry no date.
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

            text.Append(_DisplayName);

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
            return SystemEntryType.FormHeilmittelverordnungPodologie;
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
            StringBuilder text = new StringBuilder();

            // Details are collected only when the Diagnosegruppe control exists; otherwise the
            // text stays empty.
            GridComboBox gridComboBox = FindComponent<GridComboBox>("Diagnosegruppe", form);

            ComboBox leitComboBox = null;
            TextBox tbLeitsymptomatik = null;
            TextBox tbHeilmittelMenge = null;
            TextBox tbProWoche = null;
            TextBox tbHeilmittel = null;
            TextBox tbHiddenInfo = FindComponent<TextBox>("HiddenInfo", form);
            string hiddenInfo = string.Empty;
            if (tbHiddenInfo != null)
            {
                hiddenInfo = tbHiddenInfo.Text;
            }
            if (gridComboBox != null)
            {
                string prefix = RemedyHelper.ParseIsLHM(hiddenInfo, true);
                // It's a physio
                if (!string.IsNullOrEmpty(prefix))
                {
                    // Unlike HV, this call uses the default comma flag; it adds no comma here only
                    // because the builder is still empty.
                    AddText(text, prefix + ": ");
                }
                
                if (gridComboBox != null && gridComboBox.SelectedItem != null)
                {
                    AddText(text, gridComboBox.SelectedItem.GetDisplayValue(0), false);
                
                    leitComboBox = FindComponent<ComboBox>("Leitsymptomatik", form);
                    if (leitComboBox != null && leitComboBox.SelectedItem != null)
                    {
                        // The Leitsymptomatik choice is comma-separated between the two diagnosis
                        // group columns, e.g. "DF, a-Fuß".
                        AddText(text, leitComboBox.SelectedItem);
                    }

                    AddText(text, "-", false);
                    AddText(text, gridComboBox.SelectedItem.GetDisplayValue(1), false);
                }

                // try to gather first icd from diagnose dialog
                DiagnosesSelector diagnoseICDSelector = FindComponent<DiagnosesSelector>("diagnoseICD", form);
                if (diagnoseICDSelector != null && diagnoseICDSelector.HasSelectedDiagnosis)
                {
                    AddText(text, diagnoseICDSelector.SelectedDiagnosis.IcdCode);
                }

                tbLeitsymptomatik = FindComponent<TextBox>("LeitsymptomatikBeschreibung", form);
                if (tbLeitsymptomatik != null && !string.IsNullOrEmpty(tbLeitsymptomatik.Text))
                {
                    AddText(text, tbLeitsymptomatik.Text);
                }
                
                tbHeilmittelMenge = FindComponent<TextBox>("HeilmittelMenge1", form);
                tbHeilmittel = FindComponent<TextBox>("Heilmittel1", form);
                tbProWoche = FindComponent<TextBox>("AnzahlProWoche1", form);
                // ToString on the text box is checked here instead of its Text; the block also
                // runs whenever a diagnosis group row is selected.
                if ((tbHeilmittel != null && !string.IsNullOrEmpty(tbHeilmittel.ToString()))
                    || (gridComboBox != null && gridComboBox.SelectedItem != null))
                {

                    if (tbHeilmittelMenge != null)
                    {
                        if (!string.IsNullOrEmpty(tbHeilmittelMenge.Text))
                        {
                            AddText(text, tbHeilmittelMenge.Text + "x ");
                        }
                        else
                        {
                            // An empty amount still adds a comma-led space before the remedy.
                            AddText(text, " ");
                        }
                    }
                    
                    // For the first slot the group's second column is shown in place of the
                    // Heilmittel1 text while the group control exists.
                    if (gridComboBox != null)
                    {
                        if (gridComboBox.SelectedItem != null)
                        {
                            AddText(text, gridComboBox.SelectedItem.GetDisplayValue(1), false);
                        }
                    }
                    else
                    {
                        if (tbHeilmittel != null && !string.IsNullOrEmpty(tbHeilmittel.Text))
                        {
                            AddText(text, tbHeilmittel.Text, false);
                        }
                    }
                    
                    if (tbProWoche != null && !string.IsNullOrEmpty(tbProWoche.Text))
                    {
                        // Same weekly-count rule as HV: the suffix is shown only for integer
                        // input.
                        AddText(text, " (" + tbProWoche.Text + (tbProWoche.Text.IsNumericInt() ? "x pro Woche" : string.Empty) + ")", false);
                    }
                }

                tbHeilmittelMenge = FindComponent<TextBox>("HeilmittelMenge2", form);
                tbHeilmittel = FindComponent<TextBox>("Heilmittel2", form);
                tbProWoche = FindComponent<TextBox>("AnzahlProWoche2", form);
                // Second slot, read from its own amount, remedy and per-week fields.
                if (tbHeilmittel != null && !string.IsNullOrEmpty(tbHeilmittel.Text))
                {

                    if (tbHeilmittelMenge != null)
                    {
                        if (!string.IsNullOrEmpty(tbHeilmittelMenge.Text))
                        {
                            AddText(text, tbHeilmittelMenge.Text + "x ");
                        }
                        else
                        {
                            AddText(text, " ");
                        }
                    }
                    
                    if (tbHeilmittel != null && !string.IsNullOrEmpty(tbHeilmittel.Text))
                    {
                        AddText(text, tbHeilmittel.Text, false);
                    }
                    
                    if (tbProWoche != null && !string.IsNullOrEmpty(tbProWoche.Text))
                    {
                        AddText(text, " (" + tbProWoche.Text + (tbProWoche.Text.IsNumericInt() ? "x pro Woche" : string.Empty) + ")", false);
                    }
                }
            }
            return text.ToString();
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
            if (sb != null && !string.IsNullOrEmpty(text))
            {
                // Checks for existing content through ToString, so an empty builder gets no
                // leading comma.
                if (comma && !string.IsNullOrEmpty(sb.ToString()))
                {
                    sb.Append(", ");
                }
                sb.Append(text);
            }
        }
        #endregion

        #region Fields

        /// <summary>
        /// A list of supported resolution keys.
        /// </summary>
        private static readonly FormResolutionKey[] _FormKeys = new[]
            {
                FormularDefinitions.Muster13Podo
            };

        #endregion
    }
}
