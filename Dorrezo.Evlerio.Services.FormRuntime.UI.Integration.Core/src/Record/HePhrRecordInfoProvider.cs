/*
 * Builds the PHR record text for the Muster18 family of forms, registering ten form keys under the
 * [HE] display name. The printed, saved and updated text methods each start from the display name.
 * When GetText returns a non-empty summary, they add " für " and that summary, then append their
 * own ending; the printed and updated endings include the current local date as day.month.year.
 * GetText reads named controls from the form through FindComponent and picks one of two layouts by
 * whether a diagnosis grid combo exists. AddText joins the pieces into one StringBuilder with
 * optional comma separators.
 */
using System;
using System.Text;
using Dorrezo.Evlerio.Beo.Remedy;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Erstellt die Text für den PHR-Eintrag für Muster18
    /// </summary>
    public class HePhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// The constructor passes each key to AddSupportedForm in array order.
        /// </summary>
        private static readonly FormResolutionKey[] _FormKeys = new[]
                                                                    {
                                                                        FormularDefinitions.Muster18,
                                                                        FormularDefinitions.Muster18Rev1,
                                                                        FormularDefinitions.Muster18Rev2,
                                                                        FormularDefinitions.Muster18Rev3,
                                                                        FormularDefinitions.Muster18Rev4,
                                                                        FormularDefinitions.Muster18H,
                                                                        FormularDefinitions.Muster18HRev1,
                                                                        FormularDefinitions.Muster18HRev2,
                                                                        FormularDefinitions.Muster18HRev3,
                                                                        FormularDefinitions.Muster18Ergo,
                                                                    };

        private const string _DisplayName = "[HE]";

        public HePhrRecordInfoProvider()
            : base(_DisplayName)
        {
            foreach(var key in _FormKeys)
            {
                AddSupportedForm(key);
            }
        }

        /// <summary>
        /// Example: a summary X gives "[HE] für X wurde gedruckt am " followed by today's date. An
        /// empty summary drops the " für " part, giving "[HE] wurde gedruckt am " plus the date.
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
            // DateTime.Now is local machine time, so the date follows the clock and time zone of
            // the running machine at the moment of the call.
            textBuilder.Append(DateTime.Now.ToString("dd.MM.yyyy"));
            return textBuilder.ToString();
        }

        /// <summary>
        /// Built like the printed text but without a date: "[HE] für X wurde gespeichert", or "[HE]
        /// wurde gespeichert" when GetText returns an empty string.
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
        /// Identical to the printed text except for the verb. GetText runs again on each call, so
        /// the summary reflects the control values at update time.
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
            return Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Heilmittelverordnung;
        }

        /// <summary>
        /// Ruft den Text der PHR-Einträge ab / generiert ihn
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        protected string GetText(IForm form)
        {
            // Every piece reaches this builder through AddText, which skips null or empty text.
            // Controls that are absent or blank therefore leave no empty separators behind.
            var sb = new StringBuilder();

            // Diagnose prüfen
            GridComboBox diagnose = FindComponent<GridComboBox>("Indikationsschluessel", form);

            // Muster 18rev1 ?
            if (diagnose == null)
            {
                // The layout choice rests on this variable. If neither "Indikationsschluessel" nor
                // "Diagnosegruppe" exists as a GridComboBox, diagnose stays null and the
                // old-layout branch further down runs instead.
                diagnose = FindComponent<GridComboBox>("Diagnosegruppe", form);
            }

            // These control variables are reused across the sections below.
            // leitsymptomatikBeschreibung later holds each remedy's quantity text box and, in the
            // old layout, every text box read.
            TextBox leitsymptomatikBeschreibung = null;
            
            ComboBox HeilmittelMengeCombo = null;

            ComboBox HeilmittelArtCombo = null;
            TextBox HeilmittelArtTxt = null;
            TextBox HeilmittelIntensAnz = null;

            // Die Hilfsinfo pruefen
            var hiddenInfo = string.Empty;
            // HiddenInfo is optional. Without it, hiddenInfo stays an empty string, and that is
            // what RemedyHelper.ParseIsLHM receives.
            TextBox hidden = FindComponent<TextBox>("HiddenInfo", form);
            if (hidden != null)
            {
                hiddenInfo = hidden.Text;
            }

            // neues Muster18
            if (diagnose != null)
            {
                // ist die LHM/LHM Ergänzung? > Quittungs-Infobox
                string lhm = RemedyHelper.ParseIsLHM(hiddenInfo, true);
                // This runs while the builder is still empty, so the prefix gets no leading comma.
                // The diagnosis that follows is comma-joined: a result L and diagnosis columns X
                // and Y give "L: , X-Y".
                if (!string.IsNullOrEmpty(lhm))
                {
                    AddText(sb, lhm + ": ");
                }

                // Diagnose
                if (diagnose != null && diagnose.SelectedItem != null)
                {
                    // Display columns 0 and 1 of the selected grid row are joined by a bare
                    // hyphen, so columns X and Y give "X-Y". If column 1 is empty, only "X-"
                    // remains, because the hyphen is added as its own piece.
                    AddText(sb, ((GridComboBoxItem)diagnose.SelectedItem).GetDisplayValue(0));
                    AddText(sb, "-", false);
                    AddText(sb, ((GridComboBoxItem)diagnose.SelectedItem).GetDisplayValue(1), false);
                }

                // ICD
                DiagnosesSelector icd = FindComponent<DiagnosesSelector>("diagnoseICD", form);
                // HasSelectedDiagnosis is checked before SelectedDiagnosis is dereferenced. The
                // ICD code is comma-joined.
                if (icd != null && icd.HasSelectedDiagnosis)
                {
                    AddText(sb, icd.SelectedDiagnosis.IcdCode);
                }

                // Leitsymptomatik
                leitsymptomatikBeschreibung = FindComponent<TextBox>("LeitsymptomatikBeschreibung", form);
                if (leitsymptomatikBeschreibung != null && !string.IsNullOrEmpty(leitsymptomatikBeschreibung.Text))
                {
                    AddText(sb, leitsymptomatikBeschreibung.Text);
                }

                #region Heilmittel1

                // From here on, diagnose holds the remedy grid combo named "Heilmittel1", and the
                // diagnosis control found earlier is no longer referenced.
                diagnose = FindComponent<GridComboBox>("Heilmittel1", form);
                HeilmittelMengeCombo = FindComponent<ComboBox>("HeilmittelMenge1", form);
                // The quantity can come from a ComboBox or a text box. The plain
                // "HeilmittelMenge1" text box is tried only when neither the combo nor the
                // "HeilmittelMenge1Text" box exists.
                leitsymptomatikBeschreibung = FindComponent<TextBox>("HeilmittelMenge1Text", form);
                if (HeilmittelMengeCombo == null && leitsymptomatikBeschreibung == null)
                {
                    leitsymptomatikBeschreibung = FindComponent<TextBox>("HeilmittelMenge1", form);
                }

                // The name "Heilmittel1" is looked up as GridComboBox, ComboBox and TextBox in
                // turn, and the branches below accept whichever lookup returned a control.
                HeilmittelArtCombo = FindComponent<ComboBox>("Heilmittel1", form);

                HeilmittelArtTxt = FindComponent<TextBox>("Heilmittel1", form);

                HeilmittelIntensAnz = FindComponent<TextBox>("AnzahlProWoche1", form);

                // Heilmittel1 (Gridcombobox)
                if ((HeilmittelArtCombo != null && HeilmittelArtCombo.SelectedItem != null && !string.IsNullOrEmpty(HeilmittelArtCombo.SelectedItem.ToString()))
                    || (HeilmittelArtTxt != null && !string.IsNullOrEmpty(HeilmittelArtTxt.Text)) 
                    || (diagnose != null && diagnose.SelectedItem != null))
                {

                    // A remedy section is written only if a kind was chosen in one of the three
                    // controls. The quantity combo is used only while it is visible and has a
                    // selection. An empty selection, or no quantity anywhere, still adds " ", so
                    // the section stays comma-separated from earlier text.
                    if (HeilmittelMengeCombo != null && HeilmittelMengeCombo.SelectedItem != null && HeilmittelMengeCombo.Visible)
                    {
                        if (!string.IsNullOrEmpty(HeilmittelMengeCombo.SelectedItem.ToString()))
                        {
                            AddText(sb, HeilmittelMengeCombo.SelectedItem + "x ", true);
                        }
                        else
                        {
                            AddText(sb, " ", true);
                        }
                    }
                    else if(leitsymptomatikBeschreibung != null && !string.IsNullOrEmpty(leitsymptomatikBeschreibung.Text))
                    {
                        AddText(sb, leitsymptomatikBeschreibung.Text + "x ", true);
                    }
                    else
                    {
                        AddText(sb, " ", true);
                    }

                    // The kind comes from the grid combo's display column 1 first. The ComboBox
                    // and TextBox are consulted only if no "Heilmittel1" grid combo exists, so a
                    // grid combo without a selection contributes no kind at all.
                    if (diagnose != null)
                    {
                        if (diagnose.SelectedItem != null)
                        {
                            AddText(sb, ((GridComboBoxItem)diagnose.SelectedItem).GetDisplayValue(1), false);
                        }
                    }
                    else if (HeilmittelArtCombo != null && HeilmittelArtCombo.SelectedItem != null)
                    {
                        AddText(sb, HeilmittelArtCombo.SelectedItem, false);
                    }
                    else if (HeilmittelArtTxt != null && !string.IsNullOrEmpty(HeilmittelArtTxt.Text))
                    {
                        AddText(sb, HeilmittelArtTxt.Text, false);
                    }

                    // The weekly count goes in parentheses with no comma, directly after the kind.
                    // " x pro Woche" is added only when IsNumericInt accepts the text; otherwise
                    // the text is wrapped as it is.
                    if (HeilmittelIntensAnz != null)
                    {
                        if (!string.IsNullOrEmpty(HeilmittelIntensAnz.Text))
                        {
                            // With quantity 6, kind K and weekly count 2 on a non-empty builder,
                            // the section reads ", 6x K (2x pro Woche)".
                            AddText(sb, " (" + HeilmittelIntensAnz.Text + (HeilmittelIntensAnz.Text.IsNumericInt() ? "x pro Woche" : string.Empty) + ")", false);
                        }
                    }
                }

                #endregion

                #region Heilmittel2

                // The second remedy mirrors the first but has no grid combo. Only the
                // "Heilmittel2" ComboBox or TextBox can open the section and supply the kind.
                HeilmittelMengeCombo = FindComponent<ComboBox>("HeilmittelMenge2", form);
                leitsymptomatikBeschreibung = FindComponent<TextBox>("HeilmittelMenge2Text", form);
                if (HeilmittelMengeCombo == null && leitsymptomatikBeschreibung == null)
                {
                    leitsymptomatikBeschreibung = FindComponent<TextBox>("HeilmittelMenge2", form);
                }

                HeilmittelArtCombo = FindComponent<ComboBox>("Heilmittel2", form);
                HeilmittelArtTxt = FindComponent<TextBox>("Heilmittel2", form);
                HeilmittelIntensAnz = FindComponent<TextBox>("AnzahlProWoche2", form);

                // Heilmittel2 (Gridcombobox)
                if ((HeilmittelArtCombo != null && HeilmittelArtCombo.SelectedItem != null && !string.IsNullOrEmpty(HeilmittelArtCombo.SelectedItem.ToString()))
                    || (HeilmittelArtTxt != null && !string.IsNullOrEmpty(HeilmittelArtTxt.Text)))
                {

                    if (HeilmittelMengeCombo != null && HeilmittelMengeCombo.SelectedItem != null && HeilmittelMengeCombo.Visible) //HeilmittelMengeCombo2
                    {
                        if (!string.IsNullOrEmpty(HeilmittelMengeCombo.SelectedItem.ToString()))
                        {
                            AddText(sb, HeilmittelMengeCombo.SelectedItem + "x ", true);
                        }
                        else
                        {
                            AddText(sb, " ", true);
                        }
                    }
                    else if (leitsymptomatikBeschreibung != null && !string.IsNullOrEmpty(leitsymptomatikBeschreibung.Text))
                    {
                        AddText(sb, leitsymptomatikBeschreibung.Text + "x ", true);
                    }
                    else
                    {
                        AddText(sb, " ", true);
                    }

                    // When both are present, the ComboBox selection is preferred over the text
                    // box.
                    if (HeilmittelArtCombo != null && HeilmittelArtCombo.SelectedItem != null)
                    {
                        AddText(sb, HeilmittelArtCombo.SelectedItem, false);
                    }
                    else if (HeilmittelArtTxt != null && !string.IsNullOrEmpty(HeilmittelArtTxt.Text))
                    {
                        AddText(sb, HeilmittelArtTxt.Text, false);
                    }

                    if (HeilmittelIntensAnz != null)
                    {
                        if (!string.IsNullOrEmpty(HeilmittelIntensAnz.Text))
                        {
                            AddText(sb, " (" + HeilmittelIntensAnz.Text + (HeilmittelIntensAnz.Text.IsNumericInt() ? "x pro Woche" : string.Empty) + ")", false);
                        }
                    }
                }

                #endregion

                #region Heilmittel3
                // Heilmittel3
                HeilmittelMengeCombo = FindComponent<ComboBox>("HeilmittelMenge3", form);
                // The third remedy is narrower: there is no fallback to a plain "HeilmittelMenge3"
                // box and no TextBox for the kind. Only a non-empty "Heilmittel3" ComboBox
                // selection produces output.
                leitsymptomatikBeschreibung = FindComponent<TextBox>("HeilmittelMenge3Text", form);
                HeilmittelArtCombo = FindComponent<ComboBox>("Heilmittel3", form);
                HeilmittelIntensAnz = FindComponent<TextBox>("AnzahlProWoche3", form);

                if ((HeilmittelArtCombo != null && HeilmittelArtCombo.SelectedItem != null && !string.IsNullOrEmpty(HeilmittelArtCombo.SelectedItem.ToString())))
                {
                    if (HeilmittelMengeCombo != null && HeilmittelMengeCombo.SelectedItem != null && HeilmittelMengeCombo.Visible)
                    {
                        if (!string.IsNullOrEmpty(HeilmittelMengeCombo.SelectedItem.ToString()))
                        {
                            AddText(sb, HeilmittelMengeCombo.SelectedItem + "x ", true);
                        }
                        else
                        {
                            AddText(sb, " ", true);
                        }
                    }
                    else if (leitsymptomatikBeschreibung != null && !string.IsNullOrEmpty(leitsymptomatikBeschreibung.Text))
                    {
                        AddText(sb, leitsymptomatikBeschreibung.Text + "x ", true);
                    }
                    else
                    {
                        AddText(sb, " ", true);
                    }

                    if (HeilmittelArtCombo != null && HeilmittelArtCombo.SelectedItem != null)
                    {
                        AddText(sb, HeilmittelArtCombo.SelectedItem, false);
                    }

                    if (HeilmittelIntensAnz != null)
                    {
                        if (!string.IsNullOrEmpty(HeilmittelIntensAnz.Text))
                        {
                            AddText(sb, " (" + HeilmittelIntensAnz.Text + (HeilmittelIntensAnz.Text.IsNumericInt() ? "x pro Woche" : string.Empty) + ")", false);
                        }
                    }
                }

                #endregion
            }
            else
            {
                #region Muster18 alte Version

                //alte Version
                leitsymptomatikBeschreibung = FindComponent<TextBox>("Indikation", form);

                // In the old layout, the LHM prefix, the ICD code and the second and third
                // remedies are not read. The indication text opens the summary without a comma.
                if (leitsymptomatikBeschreibung != null)
                {
                    AddText(sb, leitsymptomatikBeschreibung.Text, false);
                }

                leitsymptomatikBeschreibung = FindComponent<TextBox>("Menge1", form);
                if (leitsymptomatikBeschreibung != null)
                {
                    // This piece is appended whenever the "Menge1" box exists, because the "x "
                    // suffix keeps it non-empty. An empty box therefore contributes ", x " when
                    // text precedes it.
                    AddText(sb, leitsymptomatikBeschreibung.Text + "x ", true);
                }

                leitsymptomatikBeschreibung = FindComponent<TextBox>("Heilm1b", form);
                if (leitsymptomatikBeschreibung != null && !string.IsNullOrEmpty(leitsymptomatikBeschreibung.Text))
                {
                    // The remedy name follows the quantity directly, without a separator.
                    AddText(sb, leitsymptomatikBeschreibung.Text, false);
                }

                leitsymptomatikBeschreibung = FindComponent<TextBox>("Anz1", form);
                if (leitsymptomatikBeschreibung != null && !string.IsNullOrEmpty(leitsymptomatikBeschreibung.Text))
                {
                    AddText(sb, " (" + leitsymptomatikBeschreibung.Text + (leitsymptomatikBeschreibung.Text.IsNumericInt() ? "x pro Woche" : string.Empty) + ")", false);
                }
                #endregion
            }
            // The result is an empty string when no control yielded text, and the callers then
            // leave out the " für " part.
            return sb.ToString();
        }

        /// <summary>
        /// Appends text unless it or the builder is null or empty. With comma true, ", " is
        /// inserted only when the builder already holds text, so the first piece never starts with
        /// a comma. For example, after "A", AddText("B") gives "A, B", while AddText("B", false)
        /// gives "AB".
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
