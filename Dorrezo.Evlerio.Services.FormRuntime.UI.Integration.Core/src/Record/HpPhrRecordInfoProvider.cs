/*
 * Builds the PHR record texts for the Muster13 family of remedy forms by reading named controls
 * out of the filled form. The three public text methods share one pattern: the [HP] label, then '
 * für ' and a summary from GetText when that summary is non-empty, then a status phrase. The
 * printed and updated texts also carry today's date. GetText picks one of two layouts: if a
 * diagnosis-group grid combo is found it reads the structured fields (LHM prefix, diagnosis group,
 * ICD code, symptom text and up to three remedies), otherwise it reads four plain text boxes.
 * Every piece goes through AddText, which decides on ', ' separators.
 */
using System;
using System.Text;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Remedy;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Liefert Informationen für Form-Runtime-Einträge für das HP-Formular (Muster 13) in der elektronischen Patientenakte (EPA).
    /// </summary>
    public class HpPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        #region Membervariablen

        /// <summary>
        /// Liste der unterstützten Formulare
        /// </summary>
        private static readonly Fxr.FormResolutionKey[] _FormKeys = {
            FormularDefinitions.Muster13,
            FormularDefinitions.Muster13Rev1,
            FormularDefinitions.Muster13Rev2,
            FormularDefinitions.Muster13Rev3,
            FormularDefinitions.Muster13Rev4,
            FormularDefinitions.Muster13PhH,
            FormularDefinitions.Muster13PhHRev1,
            FormularDefinitions.Muster13PhHRev2,
            FormularDefinitions.Muster13PhHRev3,
            FormularDefinitions.Muster13PoH,
            FormularDefinitions.Muster13PoHRev1,
            FormularDefinitions.Muster13PoHRev2,
            FormularDefinitions.Muster13PoHRev3,
            FormularDefinitions.Muster13Phys,
        };

        /// <summary>
        /// Used both as the base constructor argument and as the literal prefix of each text built
        /// here.
        /// </summary>
        private const string _DisplayName = "[HP]";

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public HpPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // Adds all fourteen keys, covering the base form and its PhH, PoH and Phys variants.
            foreach (var key in _FormKeys)
            {
                this.AddSupportedForm(key);
            }
        }

        #endregion

        #region Public

        /// <summary>
        /// Gibt den Text für ein gedrucktes Formular zurück (z.B. "[HP] für ... wurde gedruckt am 25.04.2011")
        /// </summary>
        /// <param name="form">Instanz des Formulars</param>
        /// <returns>Text für die EPA</returns>
        public override string GetFormPrintedRecordText(IForm form)
        {
            var sb = new StringBuilder();
            sb.Append(_DisplayName);
            // GetText never returns null but returns an empty string when no control yielded text.
            // In that case the ' für ' clause is left out, giving '[HP] wurde gedruckt am '
            // followed by the date.
            var strText = this.GetText(form);
            if (!string.IsNullOrEmpty(strText))
            {
                sb.Append(" für ");
                sb.Append(strText);
            }

            sb.Append(" wurde gedruckt am ");
            // The dd.MM.yyyy custom format treats the dots as literals, so the output is
            // day.month.four-digit year.
            sb.Append(DateTime.Now.ToString("dd.MM.yyyy"));

            return sb.ToString();
        }

        /// <summary>
        /// Gibt den Text für ein gespeichertes Formular zurück (z.B. "[HP] für ... wurde gespeichert")
        /// </summary>
        /// <param name="form">Instanz des Formulars</param>
        /// <returns>Text für die EPA</returns>
        public override string GetFormSavedRecordText(IForm form)
        {
            var sb = new StringBuilder();
            sb.Append(_DisplayName);
            var strText = this.GetText(form);
            if (!string.IsNullOrEmpty(strText))
            {
                sb.Append(" für ");
                sb.Append(strText);
            }

            // Unlike the printed and updated texts, the saved text carries no date.
            sb.Append(" wurde gespeichert");

            return sb.ToString();
        }

        /// <summary>
        /// Gibt den Text für ein aktualisiertes Formular zurück (z.B. "[HP] für ... wurde aktualisiert am 25.04.2011")
        /// </summary>
        /// <param name="form">Instanz des Formulars</param>
        /// <returns>Text für die EPA</returns>
        public override string GetFormUpdatedRecordText(IForm form)
        {
            var sb = new StringBuilder();
            sb.Append(_DisplayName);
            var strText = this.GetText(form);
            if (!string.IsNullOrEmpty(strText))
            {
                sb.Append(" für ");
                sb.Append(strText);
            }

            sb.Append(" wurde aktualisiert am ");
            sb.Append(DateTime.Now.ToString("dd.MM.yyyy"));

            return sb.ToString();
        }

        /// <inheritdoc/>
        public override SystemEntryType GetRecordEntryType()
        {
            return SystemEntryType.PhrInfoVrechtB13;
        }

        #endregion

        #region Protected

        /// <summary>
        /// Gibt den Text eines HP-Formulars zurück.
        /// </summary>
        /// <param name="form">Formular</param>
        /// <returns>Text zur Darstellung in der EPA</returns>
        protected string GetText(IForm form)
        {
            // Hilfs-Stringbuilder
            var sb = new StringBuilder();

            // Diagnosengruppe-Combobox holen
            GridComboBox diagnoseGroup = FindComponent<GridComboBox>("IndikationsschluesselDG", form);
            // Two control names are tried for the diagnosis group. Whichever is found decides that
            // the structured layout below is used instead of the plain text-box layout in the else
            // branch.
            if (diagnoseGroup == null)
            {
                diagnoseGroup = FindComponent<GridComboBox>("Diagnosegruppe", form);
            }

            TextBox diagText = null;
            ComboBox ddlIndication = null;
            ComboBox ddlSupply = null;
            TextBox txtSupply = null;
            TextBox anzahl = null;

            // Versteckte Zusatzinformation auslesen
            string isiID = string.Empty;
            // HiddenInfo's text, or an empty string when the control is absent, is the only input
            // to RemedyHelper.ParseIsLHM below.
            TextBox hiddenInfo = FindComponent<TextBox>("HiddenInfo", form);
            if (hiddenInfo != null)
            {
                isiID = hiddenInfo.Text;
            }

            if (diagnoseGroup != null)
            {
                // LHM-Kennzeichen
                string isLHMText = RemedyHelper.ParseIsLHM(isiID, true);
                // A non-empty result opens the summary as 'text: '. The diagnosis group that
                // follows is appended without a comma, so it reads 'text: group'.
                if (!string.IsNullOrEmpty(isLHMText))
                {
                    this.AddText(sb, isLHMText + ": ", true);
                }

                // Diagnosegruppe
                if (diagnoseGroup != null && diagnoseGroup.SelectedItem != null)
                {
                    // Column 0 of the selected grid row starts the diagnosis part, and an optional
                    // Leitsymptomatik selection follows after a comma. Then '-' and column 1 are
                    // glued on without commas: with columns A and B and symptom S the text becomes
                    // 'A, S-B'.
                    this.AddText(sb, ((GridComboBoxItem)diagnoseGroup.SelectedItem).GetDisplayValue(0), false);

                    // Leitsymptomatik: Leitsymptomatik auslesen
                    ddlIndication = FindComponent<ComboBox>("Leitsymptomatik", form);
                    if (ddlIndication != null && ddlIndication.SelectedItem != null)
                    {
                        this.AddText(sb, ddlIndication.SelectedItem, true);
                    }

                    this.AddText(sb, "-", false);

                    this.AddText(sb, ((GridComboBoxItem)diagnoseGroup.SelectedItem).GetDisplayValue(1), false);
                }

                // ICD-10 Schlüssel
                var ddlSchluessel = FindComponent<DiagnosesSelector>("diagnoseICD", form);
                // The ICD-10 code is added only when the selector reports a selected diagnosis.
                if (ddlSchluessel != null && ddlSchluessel.HasSelectedDiagnosis)
                {
                    this.AddText(sb, ddlSchluessel.SelectedDiagnosis.IcdCode, true);
                }

                // Leitsymptomatikbeschreibung
                diagText = FindComponent<TextBox>("LeitsymptomatikBeschreibung", form);
                if (diagText != null && !string.IsNullOrEmpty(diagText.Text))
                {
                    this.AddText(sb, diagText.Text, true);
                }

                // Heilmittel1
                diagnoseGroup = FindComponent<GridComboBox>("Heilmittel1", form);

                // Anzahl1
                ddlIndication = FindComponent<ComboBox>("HeilmittelMenge1", form);

                // Textueller Betrag1
                diagText = FindComponent<TextBox>("HeilmittelMenge1Text", form);
                // From here diagnoseGroup holds the Heilmittel1 grid combo, not the diagnosis
                // group, and ddlIndication holds the quantity combo. A text box under the name
                // HeilmittelMenge1 is tried only when neither that combo nor the
                // HeilmittelMenge1Text box exists.
                if (ddlIndication == null && diagText == null)
                {
                    diagText = FindComponent<TextBox>("HeilmittelMenge1", form);
                }

                // The same name Heilmittel1 is looked up as ComboBox, TextBox and, above,
                // GridComboBox. The checks below use whichever lookups came back non-null.
                ddlSupply = FindComponent<ComboBox>("Heilmittel1", form);
                txtSupply = FindComponent<TextBox>("Heilmittel1", form);
                anzahl = FindComponent<TextBox>("AnzahlProWoche1", form);

                // Remedy 1 is written only if at least one of the three supply controls has a
                // value. Otherwise its quantity and weekly count are skipped too.
                if ((ddlSupply != null && ddlSupply.SelectedItem != null
                        && !string.IsNullOrEmpty(ddlSupply.SelectedItem.ToString()))
                    || (txtSupply != null && !string.IsNullOrEmpty(txtSupply.Text))
                    || (diagnoseGroup != null && diagnoseGroup.SelectedItem != null))
                {
                    // The quantity comes from the combo only while it is visible and has a
                    // selection. A blank selection, or no quantity at all, still appends ' ' with
                    // a comma, so the remedy name that follows stays separated from the earlier
                    // text.
                    if (ddlIndication != null && ddlIndication.SelectedItem != null && ddlIndication.Visible)
                    {
                        if (!string.IsNullOrEmpty(ddlIndication.SelectedItem.ToString()))
                        {
                            this.AddText(sb, ddlIndication.SelectedItem + "x ", true);
                        }
                        else
                        {
                            this.AddText(sb, " ", true);
                        }
                    }
                    else if (diagText != null && !string.IsNullOrEmpty(diagText.Text))
                    {
                        // Example: text '6' appends ', 6x ' after earlier text, and remedy R then
                        // completes it to ', 6x R'.
                        this.AddText(sb, diagText.Text + "x ", true);
                    }
                    else
                    {
                        this.AddText(sb, " ", true);
                    }

                    // The grid combo takes precedence. When it exists but has no selection,
                    // nothing is appended, even if the combo box or text box holds a remedy.
                    if (diagnoseGroup != null)
                    {
                        if (diagnoseGroup.SelectedItem != null)
                        {
                            this.AddText(sb, ((GridComboBoxItem)diagnoseGroup.SelectedItem).GetDisplayValue(1), false);
                        }
                    }
                    else if (ddlSupply != null && ddlSupply.SelectedItem != null)
                    {
                        this.AddText(sb, ddlSupply.SelectedItem, false);
                    }
                    else if (txtSupply != null && !string.IsNullOrEmpty(txtSupply.Text))
                    {
                        this.AddText(sb, txtSupply.Text, false);
                    }

                    // The weekly count is wrapped in parentheses, and 'x pro Woche' is added only
                    // when IsNumericInt accepts it. So '2' gives ' (2x pro Woche)', while other
                    // text appears unchanged inside the brackets.
                    if (anzahl != null && !string.IsNullOrEmpty(anzahl.Text))
                    {
                        this.AddText(sb, " (" + anzahl.Text + (anzahl.Text.IsNumericInt() ? "x pro Woche" : string.Empty) + ")", false);
                    }
                }

                // Heilmittel2
                ddlIndication = FindComponent<ComboBox>("HeilmittelMenge2", form);
                // Remedy 2 repeats the remedy 1 steps without a grid combo, so only the combo box
                // or the text box can trigger and name it.
                diagText = FindComponent<TextBox>("HeilmittelMenge2Text", form);
                if (ddlIndication == null && diagText == null)
                {
                    diagText = FindComponent<TextBox>("HeilmittelMenge2", form);
                }

                ddlSupply = FindComponent<ComboBox>("Heilmittel2", form);
                txtSupply = FindComponent<TextBox>("Heilmittel2", form);
                anzahl = FindComponent<TextBox>("AnzahlProWoche2", form);
                if ((ddlSupply != null && ddlSupply.SelectedItem != null && !string.IsNullOrEmpty(ddlSupply.SelectedItem.ToString())) || (txtSupply != null && !string.IsNullOrEmpty(txtSupply.Text)))
                {
                    if (ddlIndication != null && ddlIndication.SelectedItem != null && ddlIndication.Visible)
                    {
                        if (!string.IsNullOrEmpty(ddlIndication.SelectedItem.ToString()))
                        {
                            this.AddText(sb, ddlIndication.SelectedItem + "x ", true);
                        }
                        else
                        {
                            this.AddText(sb, " ", true);
                        }
                    }
                    else if (diagText != null && !string.IsNullOrEmpty(diagText.Text))
                    {
                        this.AddText(sb, diagText.Text + "x ", true);
                    }
                    else
                    {
                        this.AddText(sb, " ", true);
                    }

                    if (ddlSupply != null && ddlSupply.SelectedItem != null)
                    {
                        this.AddText(sb, ddlSupply.SelectedItem, false);
                    }
                    else if (txtSupply != null && !string.IsNullOrEmpty(txtSupply.Text))
                    {
                        this.AddText(sb, txtSupply.Text, false);
                    }

                    if (anzahl != null && !string.IsNullOrEmpty(anzahl.Text))
                    {
                        this.AddText(sb, " (" + anzahl.Text + (anzahl.Text.IsNumericInt() ? "x pro Woche" : string.Empty) + ")", false);
                    }
                }

                // Heilmittel3
                ddlIndication = FindComponent<ComboBox>("HeilmittelMenge3", form);
                // Remedy 3 has no free-text fallback for the quantity and no remedy text box. Only
                // a non-empty combo selection in Heilmittel3 writes this part.
                diagText = FindComponent<TextBox>("HeilmittelMenge3Text", form);
                ddlSupply = FindComponent<ComboBox>("Heilmittel3", form);
                anzahl = FindComponent<TextBox>("AnzahlProWoche3", form);
                if (ddlSupply != null && ddlSupply.SelectedItem != null && !string.IsNullOrEmpty(ddlSupply.SelectedItem.ToString()))
                {
                    if (ddlIndication != null && ddlIndication.SelectedItem != null && ddlIndication.Visible)
                    {
                        if (!string.IsNullOrEmpty(ddlIndication.SelectedItem.ToString()))
                        {
                            this.AddText(sb, ddlIndication.SelectedItem + "x ", true);
                        }
                        else
                        {
                            this.AddText(sb, " ", true);
                        }
                    }
                    else if (diagText != null && !string.IsNullOrEmpty(diagText.Text))
                    {
                        this.AddText(sb, diagText.Text + "x ", true);
                    }
                    else
                    {
                        this.AddText(sb, " ", true);
                    }

                    // Heilmitteltext
                    if (ddlSupply != null && ddlSupply.SelectedItem != null)
                    {
                        this.AddText(sb, ddlSupply.SelectedItem, false);
                    }

                    if (anzahl != null && !string.IsNullOrEmpty(anzahl.Text))
                    {
                        this.AddText(sb, " (" + anzahl.Text + (anzahl.Text.IsNumericInt() ? "x pro Woche" : string.Empty) + ")", false);
                    }
                }
            }
            else
            {
                // Indikation
                diagText = FindComponent<TextBox>("Indikation", form);
                // The plain layout reads indication, quantity, remedy and weekly count from fixed
                // text boxes. For example, I, 3, R and 2 give 'I, 3x R (2x pro Woche)'.
                if (diagText != null)
                {
                    this.AddText(sb, diagText.Text, false);
                }

                // Menge1
                diagText = FindComponent<TextBox>("Menge1", form);
                if (diagText != null)
                {
                    this.AddText(sb, diagText.Text + "x ", true);
                }

                // Heilmittel1
                diagText = FindComponent<TextBox>("Heilm1b", form);
                if (diagText != null && !string.IsNullOrEmpty(diagText.Text))
                {
                    this.AddText(sb, diagText.Text, false);
                }

                // Anz1
                diagText = FindComponent<TextBox>("Anz1", form);
                if (diagText != null && !string.IsNullOrEmpty(diagText.Text))
                {
                    this.AddText(sb, " (" + diagText.Text + (diagText.Text.IsNumericInt() ? "x pro Woche" : string.Empty) + ")", false);
                }
            }

            // Empty when no control yielded text, which the public methods take as the signal to
            // leave out the für clause.
            return sb.ToString();
        }

        /// <summary>
        /// Null builders and null or empty texts are ignored. With comma true, ', ' goes in front
        /// only if the builder already holds text. For example, 'A' then 'B' with comma gives 'A,
        /// B', and '-' without comma then gives 'A, B-'.
        /// </summary>
        private void AddText(StringBuilder sb, string text, bool comma = true)
        {
            if (sb != null && !string.IsNullOrEmpty(text))
            {
                ////Komma anhängen, wenn im Buffer schon Etwas vorhanden ist
                if (comma && !string.IsNullOrEmpty(sb.ToString()))
                {
                    sb.Append(", ");
                }
                ////Text anhängen
                sb.Append(text);
            }

        }
        #endregion
    }

}
