/*
 * Builds the PHR record text for the Muster14 family of forms, registering ten form keys under the
 * [HS] display name, and reports Stimm_Sprech_Schlucktherapie as the entry type. The printed,
 * saved and updated texts are assembled as in the Muster18 provider: the display name, an optional
 * " für " plus the GetText summary, then a fixed ending. The printed and updated endings add the
 * current local date. GetText chooses between a newer and an older control layout by whether a
 * diagnosis grid combo exists, and AddText joins the pieces with optional comma separators.
 */
using System;
using System.Text;
using Dorrezo.Evlerio.Beo.Remedy;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Erstellt die Text für den PHR-Eintrag für Muster14
    /// </summary>
    public class HsPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// The constructor passes each key to AddSupportedForm in array order.
        /// </summary>
        private static readonly FormResolutionKey[] _FormKeys = new[]
                                                                    {
                                                                        FormularDefinitions.Muster14,
                                                                        FormularDefinitions.Muster14Rev1,
                                                                        FormularDefinitions.Muster14Rev2,
                                                                        FormularDefinitions.Muster14Rev3,
                                                                        FormularDefinitions.Muster14Rev4,
                                                                        FormularDefinitions.Muster14H,                                                                        
                                                                        FormularDefinitions.Muster14HRev1,
                                                                        FormularDefinitions.Muster14HRev2,
                                                                        FormularDefinitions.Muster14HRev3,
                                                                        FormularDefinitions.Muster14Logo
                                                                    };

        private const string _DisplayName = "[HS]";

        public HsPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            foreach (var key in _FormKeys)
            {
                AddSupportedForm(key);
            }
        }

        /// <summary>
        /// Example: a summary S gives "[HS] für S wurde gedruckt am " plus today's date as
        /// day.month.year. An empty summary drops " für S".
        /// </summary>
        public override string GetFormPrintedRecordText(IForm form)
        {
            var textBuilder = new StringBuilder();
            textBuilder.Append(_DisplayName);
            string text = GetText(form);
            if (!string.IsNullOrEmpty(text))
            {
                textBuilder.Append(" für ");
                textBuilder.Append(text);
            }
            textBuilder.Append(" wurde gedruckt am ");
            textBuilder.Append(DateTime.Now.ToString("dd.MM.yyyy"));
            return textBuilder.ToString();
        }

        /// <summary>
        /// This text has no date: "[HS] für S wurde gespeichert", or "[HS] wurde gespeichert" for
        /// an empty summary.
        /// </summary>
        public override string GetFormSavedRecordText(IForm form)
        {
            var textBuilder = new StringBuilder();
            textBuilder.Append(_DisplayName);
            string text = GetText(form);
            if (!string.IsNullOrEmpty(text))
            {
                textBuilder.Append(" für ");
                textBuilder.Append(text);
            }
            textBuilder.Append(" wurde gespeichert");
            return textBuilder.ToString();
        }

        /// <summary>
        /// GetText runs again on each call, so the summary reflects the control values at update
        /// time.
        /// </summary>
        public override string GetFormUpdatedRecordText(IForm form)
        {
            var textBuilder = new StringBuilder();
            textBuilder.Append(_DisplayName);
            string text = GetText(form);
            if (!string.IsNullOrEmpty(text))
            {
                textBuilder.Append(" für ");
                textBuilder.Append(text);
            }
            textBuilder.Append(" wurde aktualisiert am ");
            textBuilder.Append(DateTime.Now.ToString("dd.MM.yyyy"));
            return textBuilder.ToString();
        }

        public override Dorrezo.Evlerio.Beo.Phr.SystemEntryType GetRecordEntryType()
        {
            return Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Stimm_Sprech_Schlucktherapie;
        }

        /// <summary>
        /// Ruft den Text der PHR-Einträge ab / generiert ihn
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        protected string GetText(IForm form)
        {
            // Pieces reach this builder only through AddText. It skips null or empty text and adds
            // ", " before a piece only when asked to and when the builder is non-empty.
            var sb = new StringBuilder();

            // Diganose prüfen
            GridComboBox diagnose = FindComponent<GridComboBox>("Indikationsschluessel", form);

            // Muster 14rev1 ?
            if (diagnose == null)
            {
                // If no diagnosis grid combo exists under either name, diagnose stays null and the
                // lower-case control names of the older layout are read instead.
                diagnose = FindComponent<GridComboBox>("Diagnosegruppe", form);
            }

            TextBox leitsymptomatikBeschreibung = null;
            ComboBox HeilmittelMengeCombo = null;
            // Die Hilfsinfo pruefen
            var hiddenInfo = string.Empty;
            TextBox hidden = FindComponent<TextBox>("HiddenInfo", form);
            if (hidden != null)
            {
                hiddenInfo = hidden.Text;
            }
            
            // Neuformular
            if (diagnose != null)
            {
                // The prefix is added first, so it gets no leading comma. The checkbox labels and
                // the diagnosis that follow are appended without commas: prefix L, a checked
                // Stimmtherapie box and diagnosis columns X and Y give "L: Stimmtherapie: X-Y".
                string lhm = RemedyHelper.ParseIsLHM(hiddenInfo, true);
                if (!string.IsNullOrEmpty(lhm))
                {
                    AddText(sb, lhm + ": ");
                }

                CheckBox checkbox;
                
                // Stimmtherapie
                checkbox = FindComponent<CheckBox>("Stimmtherapie", form);
                // Each checked therapy box adds its label with no separator, so two checked boxes
                // read "Stimmtherapie: Sprechtherapie: ".
                if (checkbox != null && checkbox.Checked)
                {
                    AddText(sb, "Stimmtherapie: ", false);
                }

                // Sprechtherapie
                checkbox = FindComponent<CheckBox>("Sprechtherapie", form);
                if (checkbox != null && checkbox.Checked)
                {
                    AddText(sb, "Sprechtherapie: ", false);
                }

                // Sprachtherapie
                checkbox = FindComponent<CheckBox>("Sprachtherapie", form);
                if (checkbox != null && checkbox.Checked)
                {
                    AddText(sb, "Sprachtherapie: ", false);
                }

                // Diagnose
                if (diagnose != null && diagnose.SelectedItem != null)
                {
                    // Unlike the Muster18 summary, column 0 is appended without a comma, so it
                    // attaches directly to the checkbox labels or the prefix.
                    AddText(sb, ((GridComboBoxItem)diagnose.SelectedItem).GetDisplayValue(0), false);
                    AddText(sb, "-", false);
                    AddText(sb, ((GridComboBoxItem)diagnose.SelectedItem).GetDisplayValue(1), false);
                }

                // ICD
                DiagnosesSelector icd = FindComponent<DiagnosesSelector>("diagnoseICD", form);
                if (icd != null && icd.HasSelectedDiagnosis)
                {
                    // The ICD code is comma-joined, and HasSelectedDiagnosis guards the
                    // SelectedDiagnosis access.
                    AddText(sb, icd.SelectedDiagnosis.IcdCode, true);
                }

                // Leitsymptomatik
                leitsymptomatikBeschreibung = FindComponent<TextBox>("LeitsymptomatikBeschreibung", form);
                if (leitsymptomatikBeschreibung != null && !string.IsNullOrEmpty(leitsymptomatikBeschreibung.Text))
                {
                    AddText(sb, leitsymptomatikBeschreibung.Text);
                }

                // Heilmittel1 (Combo)
                HeilmittelMengeCombo = FindComponent<ComboBox>("HeilmittelMenge", form);
                // The quantity combo is used only when it is visible and has a selection, and its
                // SelectedItem gets "x " appended even if it renders empty. Otherwise the
                // "HeilmittelMengeText" box is used whenever it exists, so an empty box still adds
                // "x ".
                if (HeilmittelMengeCombo != null && HeilmittelMengeCombo.SelectedItem != null && HeilmittelMengeCombo.Visible)
                {
                    AddText(sb, HeilmittelMengeCombo.SelectedItem + "x ");
                }
                else
                {
                    // sonst das Textbox Element
                    TextBox hmm = FindComponent<TextBox>("HeilmittelMengeText", form);
                    if (hmm != null)
                    {
                        AddText(sb, hmm.Text + "x ");
                    }
                }

                // diagnose now holds a grid combo named "TherapiedauerProSitzung"; if none exists,
                // a ComboBox of the same name is tried. Either value is appended without a comma,
                // right after the quantity, so quantity 10 and value D give ", 10x D".
                diagnose = FindComponent<GridComboBox>("TherapiedauerProSitzung", form);

                if (diagnose != null)
                {
                    if (diagnose.SelectedItem != null)
                    {
                        AddText(sb, ((GridComboBoxItem)diagnose.SelectedItem).GetDisplayValue(1), false);
                    }
                }
                else
                {
                    HeilmittelMengeCombo = FindComponent<ComboBox>("TherapiedauerProSitzung", form);
                    if (HeilmittelMengeCombo != null && HeilmittelMengeCombo.SelectedItem != null)
                    {
                        AddText(sb, HeilmittelMengeCombo.SelectedItem, false);
                    }
                }

                // AnzahlProWoche
                leitsymptomatikBeschreibung = FindComponent<TextBox>("AnzahlProWoche", form);
                // The weekly count goes in parentheses, with "x pro Woche" added only when
                // IsNumericInt accepts the text; "1" gives " (1x pro Woche)".
                if ((leitsymptomatikBeschreibung != null) && !string.IsNullOrEmpty(leitsymptomatikBeschreibung.Text))
                {
                    AddText(sb, " (" + leitsymptomatikBeschreibung.Text + (leitsymptomatikBeschreibung.Text.IsNumericInt() ? "x pro Woche" : string.Empty) + ")", false);
                }
            }
            else
            {
                // The older layout reads the same kinds of pieces from lower-case control names,
                // using only text boxes and check boxes. No LHM prefix or ICD code is read here.
                CheckBox checkbox;

                // Stimmtherapie
                checkbox = FindComponent<CheckBox>("stimmtherapie", form);
                if (checkbox != null && checkbox.Checked)
                {
                    AddText(sb, "Stimmtherapie: ", false);
                }

                // Sprechtherapie
                checkbox = FindComponent<CheckBox>("sprechtherapie", form);
                if (checkbox != null && checkbox.Checked)
                {
                    AddText(sb, "Sprechtherapie: ", false);
                }

                // Sprachtherapie
                checkbox = FindComponent<CheckBox>("sprachtherapie", form);
                if (checkbox != null && checkbox.Checked)
                {
                    AddText(sb, "Sprachtherapie: ", false);
                }

                // Indikationsschluessel
                leitsymptomatikBeschreibung = FindComponent<TextBox>("indikationsschluessel", form);
                if (leitsymptomatikBeschreibung != null)
                {
                    // The indication text follows any checkbox labels without a comma.
                    AddText(sb, leitsymptomatikBeschreibung.Text, false);
                }

                // Anzahl
                leitsymptomatikBeschreibung = FindComponent<TextBox>("verordnungsmenge", form);
                if (leitsymptomatikBeschreibung != null)
                {
                    // This piece is appended whenever the box exists, because the "x " suffix
                    // keeps an empty quantity from being skipped.
                    AddText(sb, leitsymptomatikBeschreibung.Text + "x ");
                }

                // Therapiedauer pro Sitzung
                leitsymptomatikBeschreibung = FindComponent<TextBox>("therapiedauerProSitzung", form);
                if (leitsymptomatikBeschreibung != null && !string.IsNullOrEmpty(leitsymptomatikBeschreibung.Text))
                {
                    AddText(sb, leitsymptomatikBeschreibung.Text, false);
                }

                // Therapiefrequenz
                leitsymptomatikBeschreibung = FindComponent<TextBox>("therapiefrequenz", form);
                if (leitsymptomatikBeschreibung != null && !string.IsNullOrEmpty(leitsymptomatikBeschreibung.Text))
                {
                    AddText(sb, " (" + leitsymptomatikBeschreibung.Text + (leitsymptomatikBeschreibung.Text.IsNumericInt() ? "x pro Woche" : string.Empty) + ")", false);
                }
            }
            // The result is empty when nothing was found, and the callers then leave out " für ".
            return sb.ToString();
        }

        /// <summary>
        /// Same joining rule as in the Muster18 provider: after "A", AddText("B") gives "A, B",
        /// AddText("B", false) gives "AB", and null or empty text is ignored.
        /// </summary>
        private void AddText(StringBuilder sb, string text, bool comma = true)
        {
            if (sb != null && !string.IsNullOrEmpty(text))
            {
                if (comma)
                {
                    if (!string.IsNullOrEmpty(sb.ToString()))
                    {
                        sb.Append(", ");
                    }
                }

                sb.Append(text);
            }
        }
    }
}
