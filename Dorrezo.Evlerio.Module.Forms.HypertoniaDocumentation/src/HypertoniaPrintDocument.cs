/*
 * Turns one hypertension documentation record into the lists of print items that the inherited
 * print machinery draws onto pages. The constructor stores the record, sets the margins and
 * creates the fonts. GetHeaderItems supplies the header lines for each page, and GetPrintItems
 * supplies the body. Both lists are built on the first call and cached in fields. Later header
 * calls only swap the first item so the page number stays current, while the body list is never
 * rebuilt. The record's follow-up flag picks the header wording, switches several labels and adds
 * or drops whole sections. Handling the document's own Disposed event empties both cached lists
 * and disposes the fonts.
 */
namespace Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Globalization;

    using Dorrezo.Evlerio.Beo.HypertoniaDocumentation;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Win.Print;

    /// <summary>
    /// Druckdokument der Hypertonie-Dokumentation
    /// </summary>
    public class HypertoniaPrintDocument : AbstractPrintDocument
    {
        /// <summary>
        ///     The _documentation.
        /// </summary>
        private readonly HypertoniaDocumentation _Documentation;

        /// <summary>
        ///     Überschrift der Seite
        /// </summary>
        private List<AbstractPrintItem> _HeaderElements;

        /// <summary>
        ///     Standard-Text-Schriftart
        /// </summary>
        private Font _Font;

        /// <summary>
        ///     Schriftart für Category-Überschriften
        /// </summary>
        private Font _CategoryFont;

        /// <summary>
        ///     Schriftart für Seitenüberschriften.
        /// </summary>
        private Font _HeaderFont;

        /// <summary>
        ///     Zu druckende Elemente
        /// </summary>
        private List<AbstractPrintItem> _PrintElements;

        /// <summary>
        /// Initializes a new instance of the <see cref="HypertoniaPrintDocument"/> class. 
        /// </summary>
        /// <param name="documentation">
        /// Auszudruckende Dokumentation
        /// </param>
        public HypertoniaPrintDocument(HypertoniaDocumentation documentation)
        {
            // The body list is built from this record only once, on the first GetPrintItems call,
            // so record changes after that call do not reach the printed body; the header reads
            // the record again on every call.
            this._Documentation = documentation;

            // Margins are handed to the inherited properties, and the layout code that reads them
            // is what applies them.
            this.LeftMargin = 70;
            this.TopMargin = 20;
            this.BottomMargin = 20;

            // Fonts are created in points, the default unit of this Font constructor. This
            // instance owns them: every print item built below receives one of them, and they are
            // disposed together in OnPrintDocumentDisposed.
            this._Font = new Font("Times New Roman", 10, FontStyle.Regular);
            this._HeaderFont = new Font("Times New Roman", 12, FontStyle.Bold);
            // Section headings (HeaderTextPrintItem) use this bold, underlined font; all
            // label/value pairs and plain text lines use _Font.
            this._CategoryFont = new Font("Times New Roman", 12, FontStyle.Underline | FontStyle.Bold);

            // Handling our own Disposed event lets the cached header and body lists be emptied
            // and the fonts released when the document is disposed.
            this.Disposed += this.OnPrintDocumentDisposed;
        }

        /// <summary>
        /// Methode liefert Kopfzeilen für die Seiten zurück, welche durch den Print-Mechanismus in die Druckseite eingefügt werden
        /// </summary>
        /// <returns>Liste mit Kopfzeilen-Elementen</returns>
        protected override List<AbstractPrintItem> GetHeaderItems(Graphics gfx, int pageNumber)
        {
            // The template keeps a {0} placeholder for the documentation date and is chosen by the
            // follow-up flag. It is evaluated on every call because both branches below need it.
            var header = this._Documentation.IsFollowUpDocumentation
                ? "Hypertonie-Folge-Dokumentation vom {0}"
                : "Hypertonie-Erst-Dokumentation vom {0}";

            // The first call builds the four header items in a fixed order. The order matters
            // because the else branch relies on the title/page pair sitting at index 0.
            if (this._HeaderElements == null)
            {
                this._HeaderElements = new List<AbstractPrintItem>();

                // The key is the left-hand title and the value is the page text. For page 3 the
                // value becomes "Seite: 3"; the date comes from ToShortDateString, so it follows
                // the current culture's short date pattern.
                var splitHeader =
                    new KeyValuePair<string, string>(
                        string.Format(header, this._Documentation.DocumentationDate.ToShortDateString()),
                        string.Format("Seite: {0}", pageNumber.ToString()));
                // The Graphics object of this first call is given to every header item. The
                // patient line, rule and spacer created here keep it for all later pages.
                this._HeaderElements.Add(new SimplePairTextPrintItem(splitHeader, gfx, this._Font));

                // The patient line prints first name and surname separated by one space, both
                // taken from the patient in the record's context.
                this._HeaderElements.Add(
                    new SimplePairTextPrintItem(
                        new KeyValuePair<string, string>(
                            "Patient:",
                            string.Format(
                                "{0} {1}",
                                this._Documentation.PatientContext.Patient.FirstName,
                                this._Documentation.PatientContext.Patient.Name)),
                        gfx,
                        this._Font));

                // A horizontal rule followed by an empty text line separates the header from the
                // body on every page.
                this._HeaderElements.Add(new HLinePrintItem(gfx));
                this._HeaderElements.Add(new TextPrintItem(string.Empty, gfx, this._Font));
            }
            else
            {
                // On later calls only the title/page pair is recreated, so the page number follows
                // the pageNumber argument; the date and follow-up wording are read again from the
                // record.
                var splitHeader =
                    new KeyValuePair<string, string>(
                        string.Format(header, this._Documentation.DocumentationDate.ToShortDateString()),
                        string.Format("Seite: {0}", pageNumber.ToString()));
                // Replacing in place rather than rebuilding keeps the other three items and the
                // list instance unchanged.
                this._HeaderElements[0] = new SimplePairTextPrintItem(splitHeader, gfx, this._Font);
            }

            // The same list instance is returned on every call, so a caller holding an earlier
            // result sees index 0 change on the next call.
            return this._HeaderElements;
        }

        /// <summary>
        /// Methode liefert Druckelemente für die Seiten zurück, welche durch den PrintMechanismus in jede Seite gepackt werden sollen
        /// </summary>
        /// <returns>Liste mit print aufzurufenden Elementen</returns>
        protected override List<AbstractPrintItem> GetPrintItems(Graphics gfx)
        {
            // The body is built only on the first call; the gfx argument of later calls is ignored
            // and the cached list is returned as is. Items are added in exactly the order they
            // print, as one flat list.
            if (this._PrintElements == null)
            {
                this._PrintElements = new List<AbstractPrintItem>();

                // The opening block prints the documentation date (current culture short date),
                // the documenting doctor's name and the case number, passing the string values
                // through unchanged.
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Dokumentationsdatum:", this._Documentation.DocumentationDate.ToShortDateString()), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Dokumentierender Arzt:", this._Documentation.DocumentingDoctor.Name), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("BGV-Fallnummer:", this._Documentation.BgvCaseNumber), gfx, this._Font));
                // Each HeaderTextPrintItem opens a new section; the items that follow until the
                // next heading belong to it.
                this._PrintElements.Add(new HeaderTextPrintItem("Patienten-Stammdaten", gfx, this._CategoryFont));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Name:", this._Documentation.PatientContext.Patient.Name), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Vorname:", this._Documentation.PatientContext.Patient.FirstName), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Strasse und Hausnummer:", this._Documentation.PatientContext.Patient.Street), gfx, this._Font));
                // The place of residence comes from the patient context, not from the patient
                // object that supplies name and street.
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Wohnort:", this._Documentation.PatientContext.PatientDomicile), gfx, this._Font));
                this._PrintElements.Add(new HeaderTextPrintItem("Einschreibung", gfx, this._CategoryFont));

                // Starting from an empty string means any gender value that matches none of the
                // cases below prints with a blank value rather than failing.
                string gender = string.Empty;
                switch (this._Documentation.PatientContext.Patient.Gender)
                {
                    case GenderDef.Male:
                        gender = SR.GenderDef_Male;
                        break;
                    case GenderDef.Female:
                        gender = SR.GenderDef_Female;
                        break;
                    case GenderDef.Unknown:
                        gender = SR.AnamneseControl_SmokerUndefined;
                        break;
                }

                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Geschlecht: ", gender), gfx, this._Font));
                // Boolean fields are rendered throughout as "X" for true and "-" for false.
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Eigener Pc mit Internet:", this._Documentation.OwnPcWithInternet ? "X" : "-"), gfx, this._Font));

                // The hypertension confirmation section, with its three ways of confirming the
                // diagnosis, is printed only for an initial documentation and is skipped entirely
                // for follow-ups.
                if (!this._Documentation.IsFollowUpDocumentation)
                {
                    this._PrintElements.Add(new HeaderTextPrintItem("Hypertonie", gfx, this._CategoryFont));
                    this._PrintElements.Add(new TextPrintItem("gesichert durch:", gfx, this._Font));
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("RR-Messung 140/90:", this._Documentation.SeveralRRMeasures ? "X" : "-"), gfx, this._Font));
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("RR-Messung ABDM:", this._Documentation.Abdm ? "X" : "-"), gfx, this._Font));
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Symptome:", this._Documentation.HypertoniaSymptons ? "X" : "-"), gfx, this._Font));
                }

                this._PrintElements.Add(new HeaderTextPrintItem("Anamnese", gfx, this._CategoryFont));
                // A plain explanatory text line above the risk factor entries; it prints whatever
                // the flags below hold.
                this._PrintElements.Add(new TextPrintItem("Begleiterkrankung / Risikofaktor (min. 1)", gfx, this._Font));

                // Maps the smoking status to German text. Any value other than ex-smoker,
                // non-smoker or smoker, including ones added to the enum later, falls through to
                // "Unbekannt".
                string smokerStatus = string.Empty;
                if (this._Documentation.PatientContext.SmokerStatus == SmokingAnamnesis.ExSmoker)
                {
                    smokerStatus = "Ehemaliger Raucher";
                }
                else if (this._Documentation.PatientContext.SmokerStatus == SmokingAnamnesis.NonSmoker)
                {
                    smokerStatus = "Nichtraucher";
                }
                else if (this._Documentation.PatientContext.SmokerStatus == SmokingAnamnesis.Smoker)
                {
                    smokerStatus = "Raucher";
                }
                else
                {
                    smokerStatus = "Unbekannt";
                }

                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Raucher-Status:", smokerStatus), gfx, this._Font));

                // When the "none" flag is set, a single line is printed and every individual risk
                // flag, as well as the known-since date, is skipped, even if some of those flags
                // are also set.
                if (this._Documentation.Anamnesis.None)
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Keine Begleiterscheinungen:", "X"), gfx, this._Font));
                }
                else
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("fam. KHK:", this._Documentation.Anamnesis.FamKhk ? "X" : "-"), gfx, this._Font));
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("fam. Apoplex:", this._Documentation.Anamnesis.FamApoplex ? "X" : "-"), gfx, this._Font));
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("fam. Diab mell", this._Documentation.Anamnesis.FamDiabMell ? "X" : "-"), gfx, this._Font));
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Fettstoffwechselstörung:", this._Documentation.Anamnesis.LipometabolicDisorder ? "X" : "-"), gfx, this._Font));
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Diabetes mellitus:", this._Documentation.Anamnesis.DiabetisMellitus ? "X" : "-"), gfx, this._Font));
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("IGT:", this._Documentation.Anamnesis.Igt ? "X" : "-"), gfx, this._Font));
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("PAVK:", this._Documentation.Anamnesis.Pavk ? "X" : "-"), gfx, this._Font));
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("KHK:", this._Documentation.Anamnesis.Khk ? "X" : "-"), gfx, this._Font));
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Apoplex:", this._Documentation.Anamnesis.Apoplex ? "X" : "-"), gfx, this._Font));
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Nephropathie:", this._Documentation.Anamnesis.Nephropathie ? "X" : "-"), gfx, this._Font));

                    // The known-since date is printed only for initial documentations whose "none"
                    // flag is false. It reads DiagnoseKnownSince.Value, so that nullable must hold
                    // a value on this path or Nullable.Value throws InvalidOperationException.
                    if (!this._Documentation.IsFollowUpDocumentation)
                    {
                        this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Diagnose bekannt seit:", this._Documentation.Anamnesis.DiagnoseKnownSince.Value.ToShortDateString()), gfx, this._Font));
                    }
                }

                this._PrintElements.Add(new HeaderTextPrintItem("Aktuelle Befunde", gfx, this._CategoryFont));

                // The two readings are joined as "systolic / diastolic"; for example, 135 and 85
                // print as "135 / 85".
                var bloodPressure =
                    $"{this._Documentation.PatientContext.BloodPressurceSystolic} / {this._Documentation.PatientContext.BloodPressureDiastolic}";

                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Blutdruck:", bloodPressure), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Ernährung:", this._Documentation.PatientContext.Alimentation ? "X" : "-"), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Bewegung:", this._Documentation.PatientContext.Movement ? "X" : "-"), gfx, this._Font));

                // Height and weight each print either their value, formatted with the invariant
                // culture so any decimal separator is a period, or the placeholder "Nicht
                // angegeben".
                if (this._Documentation.PatientContext.BodySize.HasValue)
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Körpergröße in cm:", this._Documentation.PatientContext.BodySize.Value.ToString(CultureInfo.InvariantCulture)), gfx, this._Font));
                }
                else
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Körpergröße in cm:", "Nicht angegeben"), gfx, this._Font));
                }

                if (this._Documentation.PatientContext.BodyWeight.HasValue)
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Körpergewicht in kg:", this._Documentation.PatientContext.BodyWeight.Value.ToString(CultureInfo.InvariantCulture)), gfx, this._Font));
                }
                else
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Körpergewicht in kg:", "Nicht angegeben"), gfx, this._Font));
                }

                // The BMI line is added only when weight and height are both present and both
                // greater than zero. Otherwise it is left out completely, with no placeholder.
                // Comparing a nullable with > 0 yields false when it is null.
                if (this._Documentation.PatientContext.BodyWeight.HasValue)
                {
                    if (this._Documentation.PatientContext.BodySize.HasValue
                        && this._Documentation.PatientContext.BodyWeight > 0
                        && this._Documentation.PatientContext.BodySize > 0)
                    {
                        // The BMI is formatted with CurrentUICulture, so its decimal separator
                        // follows the UI language, unlike the invariant-formatted height and
                        // weight above.
                        this._PrintElements.Add(
                            new SimplePairTextPrintItem(
                                new KeyValuePair<string, string>(
                                    "BMI:",
                                    this._Documentation.PatientContext.CalculateBmi()
                                        .ToString(CultureInfo.CurrentUICulture)),
                                gfx,
                                this._Font)
                            );
                    }
                }

                // Starts true and is cleared by any missing HDL, LDL, glucose or triglyceride
                // value, or by an age that is missing or outside 35 to 65. Each missing value
                // still gets its placeholder line, so the whole lab block always prints.
                bool isProcamScoreCalculatable = true;
                if (this._Documentation.PatientContext.Hdl.HasValue)
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Hdl-Cholesterol-Wert in mg/dl:", this._Documentation.PatientContext.Hdl.Value.ToString(CultureInfo.InvariantCulture)), gfx, this._Font));
                }
                else
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Hdl-Cholesterol-Wert in mg/dl:", "Nicht angegeben"), gfx, this._Font));
                    isProcamScoreCalculatable = false;
                }

                if (this._Documentation.PatientContext.Ldl.HasValue)
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Ldl-Cholesterol-Wert in mg/dl:", this._Documentation.PatientContext.Ldl.Value.ToString(CultureInfo.InvariantCulture)), gfx, this._Font));
                }
                else
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Ldl-Cholesterol-Wert in mg/dl:", "Nicht angegeben"), gfx, this._Font));
                    isProcamScoreCalculatable = false;
                }

                if (this._Documentation.PatientContext.Glucose.HasValue)
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Nüchternblutzucker-Wert in mg/dl:", this._Documentation.PatientContext.Glucose.Value.ToString(CultureInfo.InvariantCulture)), gfx, this._Font));
                }
                else
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Nüchternblutzucker-Wert in mg/dl:", "Nicht angegeben"), gfx, this._Font));
                    isProcamScoreCalculatable = false;
                }

                if (this._Documentation.PatientContext.TriGlyceride.HasValue)
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Tryglyceride-Wert in mg/dl:", this._Documentation.PatientContext.TriGlyceride.Value.ToString(CultureInfo.InvariantCulture)), gfx, this._Font));
                }
                else
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Tryglyceride-Wert in mg/dl:", "Nicht angegeben"), gfx, this._Font));
                    isProcamScoreCalculatable = false;
                }

                // These two yes/no answers are printed but do not affect whether the score is
                // calculated.
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Verwandter ersten Grades mit Infarkt vor dem 60. Lebensjahr?", this._Documentation.PatientContext.RelativeHadHeartAttack ? "X" : "-"), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Nimmt der Patient blutdrucksenkende Medikamente ein?", this._Documentation.PatientContext.HasBloodPressureSinkingMedication ? "X" : "-"), gfx, this._Font));

                string patientAge = string.Empty;
                // A missing age prints a text placeholder instead of a number and blocks the score
                // calculation.
                if (this._Documentation.PatientContext.Age == null)
                {
                    isProcamScoreCalculatable = false;
                    patientAge = "Kein Alter bestimmbar";
                }
                else if (this._Documentation.PatientContext.Age > 65 || this._Documentation.PatientContext.Age < 35)
                {
                    isProcamScoreCalculatable = false;
                    patientAge = this._Documentation.PatientContext.Age.Value.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    patientAge = this._Documentation.PatientContext.Age.Value.ToString(CultureInfo.InvariantCulture);
                }

                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Alter des Patienten:", patientAge), gfx, this._Font));

                // When every input is present, two lines follow: the score, formatted invariantly
                // with " Punkte" appended, and the ten-year risk, formatted with CurrentUICulture
                // with " %" appended. Otherwise only a single "cannot be calculated" line is
                // printed and the risk line is omitted.
                if (isProcamScoreCalculatable)
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Procam-Score:", this._Documentation.PatientContext.CalculateProcamScore().ToString(CultureInfo.InvariantCulture) + " Punkte"), gfx, this._Font));
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Risiko eines Herzinfarktes in den nächsten 10 Jahren:", this._Documentation.PatientContext.CalculateHeartAttackRisk().ToString(CultureInfo.CurrentUICulture) + " %"), gfx, this._Font));
                }
                else
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Procam-Score:", "Kann nicht berechnet werden"), gfx, this._Font));
                }

                this._PrintElements.Add(new HeaderTextPrintItem("Relevante Ereignisse", gfx, this._CategoryFont));

                // When the "no relevant events" flag is set, one line replaces both the three
                // event flags and the two treatment counts.
                if (this._Documentation.RelevantEvents.None)
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Keine relevanten Ereignisse:", "X"), gfx, this._Font));
                }
                else
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Perkutane Intervention:", this._Documentation.RelevantEvents.PercutaneIntervention ? "X" : "-"), gfx, this._Font));
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Bypass-OP:", this._Documentation.RelevantEvents.ByPassOp ? "X" : "-"), gfx, this._Font));
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Laser-Therapie Augen:", this._Documentation.RelevantEvents.LaserTherapyEyes ? "X" : "-"), gfx, this._Font));

                    // The treatment count labels depend on the documentation type: an initial
                    // record counts the last 12 months, and a follow-up counts since the previous
                    // documentation.
                    string stationaryTreatmentText = string.Empty;
                    string ambulantTreatmentText = string.Empty;

                    if (!this._Documentation.IsFollowUpDocumentation)
                    {
                        stationaryTreatmentText = "Anzahl stationärer Behandlungen in den letzten 12 Monaten:";
                        ambulantTreatmentText = "Anzahl ambulanter Behandlungen in den letzten 12 Monaten:";
                    }
                    else
                    {
                        stationaryTreatmentText = "Anzahl stationärer Behandlungen seit letzter Dokumentation:";
                        ambulantTreatmentText = "Anzahl ambulanter Behandlungen seit letzter Dokumentation:";
                    }

                    // Both counts are formatted with the invariant culture, so the digits never
                    // receive culture-specific grouping.
                    this._PrintElements.Add(
                        new SimplePairTextPrintItem(
                            new KeyValuePair<string, string>(
                                stationaryTreatmentText,
                                this._Documentation.RelevantEvents.AmountOfStationaryTreatments.ToString(
                                    CultureInfo.InvariantCulture)),
                            gfx,
                            this._Font));
                    this._PrintElements.Add(
                        new SimplePairTextPrintItem(
                            new KeyValuePair<string, string>(
                                ambulantTreatmentText,
                                this._Documentation.RelevantEvents.AmountOfAmbulantTreatments.ToString(
                                    CultureInfo.InvariantCulture)),
                            gfx,
                            this._Font));
                }

                // The medication section follows the events section directly; its content lines
                // come after this heading.
                this._PrintElements.Add(new HeaderTextPrintItem("Aktuelle Medikation", gfx, this._CategoryFont));

                if (this._Documentation.RelevantEvents.None)
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Keine Medikation:", "X"), gfx, this._Font));
                }
                else
                {
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Antihypertensive Med.:", this._Documentation.CurrentMedication.AntiHypertensiveMed ? "X" : "-"), gfx, this._Font));
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("OAD:", this._Documentation.CurrentMedication.Oad ? "X" : "-"), gfx, this._Font));
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Statine:", this._Documentation.CurrentMedication.Statine ? "X" : "-"), gfx, this._Font));
                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Thrombozytenaggreg. Hemmer:", this._Documentation.CurrentMedication.ThromboyzytenAggHemmer ? "X" : "-"), gfx, this._Font));

                    // The cost block appears only when a cost value exists and is preceded by an
                    // empty spacer line. Its label says "since the last documentation" for
                    // follow-ups and "past 12 months" for initial records.
                    if (this._Documentation.CurrentMedication.MiscCost.HasValue)
                    {
                        this._PrintElements.Add(new TextPrintItem(string.Empty, gfx, this._Font));

                        string text = this._Documentation.IsFollowUpDocumentation
                            ? "Kosten seit der letzten Dokumentation"
                            : "Sonstige med. Gesamtkosten i.d. verg. 12 Monaten:";

                        // Nullable.ToString is called without a culture here, so the amount uses
                        // the current culture's number format.
                        this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>(text, this._Documentation.CurrentMedication.MiscCost.ToString()), gfx, this._Font));
                    }
                }

                // Training before enrollment and recommended trainings print the same five labels
                // in the same order, each taken from a different object on the record.
                this._PrintElements.Add(new HeaderTextPrintItem("Schulung vor Eischreibung", gfx, this._CategoryFont));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Raucher-Seminar:", this._Documentation.TrainingBeforeSubscription.Smoker ? "X" : "-"), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Diabetes-Schulung:", this._Documentation.TrainingBeforeSubscription.Diabetes ? "X" : "-"), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Hypertonie-Schulung:", this._Documentation.TrainingBeforeSubscription.Hypertonia ? "X" : "-"), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Fit Line Seminar:", this._Documentation.TrainingBeforeSubscription.FitLine ? "X" : "-"), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Andere:", this._Documentation.TrainingBeforeSubscription.Other ? "X" : "-"), gfx, this._Font));

                this._PrintElements.Add(new HeaderTextPrintItem("Empfohlene Schulungen", gfx, this._CategoryFont));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Raucher-Seminar:", this._Documentation.RecommendedTrainings.Smoker ? "X" : "-"), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Diabetes-Schulung:", this._Documentation.RecommendedTrainings.Diabetes ? "X" : "-"), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Hypertonie-Schulung:", this._Documentation.RecommendedTrainings.Hypertonia ? "X" : "-"), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Fit Line Seminar:", this._Documentation.RecommendedTrainings.FitLine ? "X" : "-"), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Andere:", this._Documentation.RecommendedTrainings.Other ? "X" : "-"), gfx, this._Font));

                this._PrintElements.Add(new HeaderTextPrintItem("Aufklärung, Lebensqualität, Perspektive", gfx, this._CategoryFont));
                // An explanatory line states the 0 to 10 scale, followed by an empty spacer. The
                // three ratings below are printed invariantly as stored, without any range check
                // in this method.
                this._PrintElements.Add(new TextPrintItem("Die Angaben variieren auf einer Skala von 0 - 10, wobei 0 als höchst negativ und 10 als höchst positiv zu verstehen sind", gfx, this._Font));
                this._PrintElements.Add(new TextPrintItem(string.Empty, gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Wie fühlt sich der Patient bezüglich seiner Erkrankung aufgeklärt?:", this._Documentation.PatientFeelsClarified.ToString(CultureInfo.InvariantCulture)), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Wie krank fühlt sich der Patient?:", this._Documentation.PatientFeelsIll.ToString(CultureInfo.InvariantCulture)), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Wie blickt der Patient in die Zukunft?:", this._Documentation.PatientsViewOfFuture.ToString(CultureInfo.InvariantCulture)), gfx, this._Font));

                this._PrintElements.Add(new HeaderTextPrintItem("Behandlungsplan und vereinbarte Ziele", gfx, this._CategoryFont));

                // Each care plan goal prints as a "maintain" and "improve" pair, in the order
                // nutrition, activity, then blood pressure.
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Ernährung halten:", this._Documentation.CarePlan.MaintainAlimentation ? "X" : "-"), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Ernährung verbessern:", this._Documentation.CarePlan.ImproveAlimentation ? "X" : "-"), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Bewegungs-Aktivität halten:", this._Documentation.CarePlan.MaintainMovementactivity ? "X" : "-"), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Bewegungs-Aktivität verbessern:", this._Documentation.CarePlan.ImproveMovementActivity ? "X" : "-"), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Blutdruck halten:", this._Documentation.CarePlan.MaintainBloodPressure ? "X" : "-"), gfx, this._Font));
                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Blutdruck verbessern:", this._Documentation.CarePlan.ImproveBloodPressure ? "X" : "-"), gfx, this._Font));

                // The smoking goal is three-state: null prints "entfällt", true prints "ja" and
                // false prints "nein".
                var giveUpSmoking = string.Empty;
                if (this._Documentation.CarePlan.GiveUpSmoking == null)
                {
                    giveUpSmoking = "entfällt";
                }
                else
                {
                    if (this._Documentation.CarePlan.GiveUpSmoking.Value)
                    {
                        giveUpSmoking = "ja";
                    }
                    else
                    {
                        giveUpSmoking = "nein";
                    }
                }

                this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Rauchen aufgeben:", giveUpSmoking), gfx, this._Font));

                // The documentation interval is printed only for initial documentations, after an
                // empty spacer line, and is always the last body item.
                if (!this._Documentation.IsFollowUpDocumentation)
                {
                    this._PrintElements.Add(new TextPrintItem(string.Empty, gfx, this._Font));
                    string dokumentationIntervall = string.Empty;
                    // The enum type is fully qualified because the record has a property with the
                    // same name. Quartal prints "Quartalsweise", and every other value prints
                    // "jedes 2.Quartal".
                    if (this._Documentation.DocumentationInterval == Beo.HypertoniaDocumentation.DocumentationInterval.Quartal)
                    {
                        dokumentationIntervall = "Quartalsweise";
                    }
                    else
                    {
                        dokumentationIntervall = "jedes 2.Quartal";
                    }

                    this._PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Dokumentationsintervall:", dokumentationIntervall), gfx, this._Font));
                }
            }

            // The same cached list is returned on every call, both after the first build and on
            // every call after it.
            return this._PrintElements;
        }

        /// <summary>
        /// Methode zur Löschung nicht mehr benötigter Dokumentelemente
        /// </summary>
        private void OnPrintDocumentDisposed(object sender, EventArgs e)
        {
            // Either list may still be null if its Get method never ran before disposal, hence the
            // null checks. Clearing drops the references to the print items and the fonts they
            // were given.
            if (this._HeaderElements != null && this._HeaderElements.Count > 0)
            {
                this._HeaderElements.Clear();
            }

            if (this._PrintElements != null && this._PrintElements.Count > 0)
            {
                this._PrintElements.Clear();
            }

            // The fonts are always created in the constructor, so they are disposed without a null
            // check. Any print item built earlier still holds references to these now-disposed
            // fonts.
            this._Font.Dispose();
            this._HeaderFont.Dispose();
            this._CategoryFont.Dispose();
        }
    }
}
