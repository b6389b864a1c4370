/*
 * Turns a wound documentation record into the ordered lists of print items that the print base
 * class draws, one list for the page body and one for the page header. Both lists are built on the
 * first call of GetPrintItems or GetHeaderItems and kept in fields. Later calls only hand each
 * cached item the Graphics object of that call, and the header also swaps in a new page-number
 * line. Enum values become localized display text through a dictionary keyed by enum member name,
 * which the constructor fills before any list is built. When the document is disposed, a handler
 * clears the lists and the dictionary and disposes the three fonts the items share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Dorrezo.Evlerio.Beo.WoundDocumentation;
using Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Properties;
using HospitalizationReason = Dorrezo.Evlerio.Beo.WoundDocumentation.ReasonForHospitalization;

namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Print
{
    #region Using Directives
    using SpecificDocumentation = Dorrezo.Evlerio.Beo.WoundDocumentation.SpecificDocumentation;
    #endregion

    /// <summary>
    /// Print layout for one WoundDoc: a general section, one page per specific documentation and
    /// one page per photo, under a two-line header with the page number.
    /// </summary>
    public class WoundDocPrintDocument : AbstractPrintDocument
    {
        #region Members
        /// <summary>
        /// Null until GetHeaderItems first runs, then holds four items. Index 0 is the title and
        /// page-number line, which is replaced on every later call.
        /// </summary>
        private List<AbstractPrintItem>          _HeaderElements;
        /// <summary>
        /// Null until GetPrintItems first runs. It is then reused as is, so the printed content
        /// shows the record as it was on that first call.
        /// </summary>
        private List<AbstractPrintItem>          _PrintElements;
        /// <summary>
        /// Body text font; it is shared by every item created with it and is owned by this
        /// instance, which disposes it.
        /// </summary>
        private Font                             _Font;
        private Font                             _HeaderFont;
        /// <summary>
        /// Bold underlined font for section headings and the title of each specific documentation
        /// page.
        /// </summary>
        private Font                             _CategoryFont;
        private WoundDoc                         _Documentation;
        /// <summary>
        /// Maps an enum member name, as produced by ToString, to its localized resource text. Keys
        /// are bare names without the enum type, so two enums with a member of the same name share
        /// one entry.
        /// </summary>
        private Dictionary<string, string>       _EnumDictionary;
        #endregion 
        /// <summary>
        /// Documentation specific Constructor 
        /// </summary>
        /// <param name="documentation">The documentation which should be printed.</param>
        public WoundDocPrintDocument(WoundDoc documentation)
        {
            // The record is only stored here. It is first read when the print items or header
            // items are built.
            _Documentation   = documentation;
            // Margins are set through properties of the base print document; no right margin is
            // set here.
            LeftMargin       = 70.0f;
            TopMargin        = 20.0f;
            BottomMargin     = 20.0f;
            // All three fonts use Times New Roman: 10 for body text and 12 bold, or bold and
            // underlined, for headings.
            _Font            = new Font("Times New Roman", 10);
            _HeaderFont      = new Font("Times New Roman", 12, FontStyle.Bold);
            _CategoryFont    = new Font("Times New Roman", 12, FontStyle.Bold | FontStyle.Underline);
            _EnumDictionary  = new Dictionary<string, string>();
            // Must follow the dictionary's creation on the line above, since FillDictionary adds
            // straight into _EnumDictionary.
            FillDictionary();
            // Ties cleanup to the document's own disposal, so the fonts and cached lists live as
            // long as the print document does.
            Disposed        += OnPrintDocumentDisposed;
        }
        /// <summary>
        /// Clears lists.
        /// </summary>
        /// <param name="sender">Caller.</param>
        /// <param name="e">Arguments.</param>
        private void OnPrintDocumentDisposed(object sender, EventArgs e)
        {
            // Both lists are created lazily, so they are still null if the document is disposed
            // before any page was built. The null checks guard that case.
            if (_HeaderElements != null && _HeaderElements.Count > 0)
            {
                _HeaderElements.Clear();
            }
            if (_PrintElements != null && _PrintElements.Count > 0)
            {
                _PrintElements.Clear();
            }
            _EnumDictionary.Clear();
            // The fonts are disposed here and not in the list cleanup because every print item
            // shares these three instances.
            _Font.Dispose();
            _HeaderFont.Dispose();
            _CategoryFont.Dispose();
        }
        /// <summary>
        /// Fills a dictionary between enums and string values, which are used in printing to re-use codes from windows forms.
        /// </summary>
        private void FillDictionary()
        {                   
            // Each key is the enum member name, for example "True" for Hospitalization.True, which
            // maps to Resources.Yes. Dictionary.Add throws on a repeated key, so every name added
            // here must be distinct across all the enums listed.
            _EnumDictionary.Add(Hospitalization.False.ToString(), Resources.No);
            _EnumDictionary.Add(Hospitalization.True.ToString(), Resources.Yes);
            _EnumDictionary.Add(Hospitalization.Unknown.ToString(), Resources.Unknown);
            _EnumDictionary.Add(HospitalizationReason.BecauseOfWounds.ToString(), Resources.GeneralDataControl_BecauseOfWounds);
            _EnumDictionary.Add(HospitalizationReason.Accident.ToString(), Resources.GeneralDataControl_Accident);
            _EnumDictionary.Add(HospitalizationReason.BasicInjury.ToString(), Resources.GeneralDataControl_BasicInjury);
            // The key is just "Misc". A DressingFrequency.Misc value looked up through
            // GetEnumString therefore also gets the GeneralDataControl_Miscellaneous text.
            _EnumDictionary.Add(HospitalizationReason.Misc.ToString(), Resources.GeneralDataControl_Miscellaneous);
            _EnumDictionary.Add(HospitalizationReason.WoundRelated.ToString(), Resources.GeneralDataControl_WoundRelated);
            _EnumDictionary.Add(DressingFrequency.DailyByDoctor.ToString(), Resources.DressingFrequency_DailyByDoctor);
            _EnumDictionary.Add(DressingFrequency.DailyByDoctorOrCarePersonal.ToString(), Resources.DressingFrequency_DailyByDoctorOrCarePersonal);
            _EnumDictionary.Add(DressingFrequency.DailyByDoctorOrPatient.ToString(), Resources.DressingFrequency_DailyByDoctorOrPatient);
            _EnumDictionary.Add(DressingFrequency.Empty.ToString(), Resources.DressingFrequency_Empty);
            _EnumDictionary.Add(DressingFrequency.EverySecondDayByPatient.ToString(), Resources.DressingFrequency_EverySecondDayByPatient);
            _EnumDictionary.Add(SpecificDocumentation.WoundDocumentationType.Finish.ToString(), Resources.WoundDocumentationType_Finish);
            _EnumDictionary.Add(SpecificDocumentation.WoundDocumentationType.Weekly.ToString(), Resources.WoundDocumentationType_Weekly);
            // Only the No and Other confinement values get entries. Any other ConfinementType
            // member maps to an empty string when printed.
            _EnumDictionary.Add(SpecificDocumentation.ConfinementType.No.ToString(), Resources.ConfinementType_No);
            _EnumDictionary.Add(SpecificDocumentation.ConfinementType.Other.ToString(), Resources.ConfinementType_Other);
            _EnumDictionary.Add(SpecificDocumentation.DressingType.ActiveIngedientFreeSalve.ToString(), Resources.DressingType_ActiveIngedientFreeSalve);
            _EnumDictionary.Add(SpecificDocumentation.DressingType.Hydrokolloid.ToString(), Resources.DressingType_Hydrokolloid);
            _EnumDictionary.Add(SpecificDocumentation.DressingType.SalvePlusActiveIngredient.ToString(), Resources.DressingType_SalvePlusActiveIngredient);
            _EnumDictionary.Add(SpecificDocumentation.DressingType.Silver.ToString(), Resources.DressingType_Silver);                                              
        }
        /// <summary>
        /// Retrieves a string by a given lookup string from a dictionary.
        /// </summary>
        /// <param name="hashCode">The string for which the related value should be retrieved.</param>
        /// <returns>The related string from the dictionary or an empty string if none is found.</returns>
        private string GetEnumString(string hashCode)
        {   
            // TryGetValue leaves val null when the name is missing, so any enum value not added in
            // FillDictionary prints as an empty string and never throws.
            string val;
            _EnumDictionary.TryGetValue(hashCode, out val);
            return (null != val ? val : string.Empty);
        }
        /// <summary>
        /// Creates the printelement list based on the evlerio object. 
        /// </summary>
        /// <param name="gfx">The gfx object needs to be passed to the items for the prittext calculation.</param>
        /// <returns>The printitem list.</returns>
        protected override List<AbstractPrintItem> GetPrintItems(Graphics gfx)
        {
            // Builds the body list only once. Every later call takes the else branch and just
            // rebinds Graphics on the existing items.
            if (null == _PrintElements)
            {
                _PrintElements = new List<AbstractPrintItem>();
                // Dates are printed with ToShortDateString, so their format follows the current
                // culture of the printing thread.
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Behandlungsbeginn:", _Documentation.BeginOfDetension.ToShortDateString()), gfx, _Font));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Dokumentationsdatum: ", _Documentation.DocumentationDate.ToShortDateString()), gfx, _Font));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Dokumentierender Arzt: ", _Documentation.DocumentingDoctor), gfx, _Font));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Arztnummer: ", _Documentation.DoctorNumber), gfx, _Font));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Protokollnummer: ", _Documentation.ProtocolNr.ToString()), gfx, _Font));

                // A HeaderTextPrintItem opens each section and uses the underlined category font.
                // The label and value rows below it use SimplePairTextPrintItem with the body
                // font.
                _PrintElements.Add(new HeaderTextPrintItem("Patienten-Stammdaten", gfx, _CategoryFont));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Name:", _Documentation.Patient.Name), gfx, _Font));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Vorname:", _Documentation.Patient.FirstName), gfx, _Font));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Versichertennummer:", _Documentation.PatientInsuranceNumber), gfx, _Font));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Club-Nr.:", _Documentation.PatientClubNr), gfx, _Font));
                // The birthdate string is read as fixed positions: two characters, two characters,
                // then four. For example "01021990" prints as "01.02.1990". A non-empty value
                // shorter than eight characters makes Substring throw ArgumentOutOfRangeException.
                if (!string.IsNullOrEmpty(_Documentation.PatientBirthdate))
                {
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Geburtsdatum:", string.Format(@"{0}.{1}.{2}", _Documentation.PatientBirthdate.Substring(0,2), _Documentation.PatientBirthdate.Substring(2,2), _Documentation.PatientBirthdate.Substring(4,4))), gfx, _Font));
                }
                
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Alter:", _Documentation.PatientAge), gfx, _Font));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Strasse und Hausnummer: ", _Documentation.PatientStreetNr), gfx, _Font));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Wohnort: ", _Documentation.PatientDomicile), gfx, _Font));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Telefon: ", _Documentation.PatientTelefon), gfx, _Font));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Geschlecht: ", _Documentation.PatientGender), gfx, _Font));

                _PrintElements.Add(new HeaderTextPrintItem("Zuständiger Hausarzt", gfx, _CategoryFont));
                // Only an exactly empty name selects the "Kein Hausarzt angegeben" line. A null
                // name is not equal to string.Empty, so it takes the branch that prints the
                // doctor's fields.
                if(_Documentation.FamilyDoctorName != string.Empty)
                {
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Name:", _Documentation.FamilyDoctorName), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Telefon:", _Documentation.FamilyDoctorTelefon), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Email:", _Documentation.FamilyDoctorEmail), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Fax:", _Documentation.FamilyDoctorFax), gfx, _Font));
                }
                else
                {
                    _PrintElements.Add(new TextPrintItem("Kein Hausarzt angegeben", gfx, _Font));
                }

                _PrintElements.Add(new HeaderTextPrintItem("Wunddiagnose", gfx, _CategoryFont));
                // Every boolean flag in the record is printed as "X" when set and "-" when not, so
                // each checkbox always produces one row.
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string,string>("Neurogen:", _Documentation.WoundDiagnosis.Neurogenetic ? "X" : "-"), gfx, _Font));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Arteriell:", _Documentation.WoundDiagnosis.Arterial ? "X" : "-"), gfx, _Font));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Venös:", _Documentation.WoundDiagnosis.Venous ? "X" : "-"), gfx, _Font));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Verletzung /post-OP:", _Documentation.WoundDiagnosis.InjuryPostOp ? "X" : "-"), gfx, _Font));
                // The Sonstiges row appears only when Misc is set. It is followed by a blank line
                // and the free text on its own line, and the same pattern repeats for the later
                // Misc flags.
                if(_Documentation.WoundDiagnosis.Misc)
                {
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Sonstiges:", "X"), gfx, _Font));
                    _PrintElements.Add(new TextPrintItem(string.Empty, gfx, _Font));
                    _PrintElements.Add(new TextPrintItem(_Documentation.WoundDiagnosis.MiscText, gfx, _Font));
                }

                _PrintElements.Add(new HeaderTextPrintItem("Grunderkrankung", gfx, _CategoryFont));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string,string>("Diabetes:", _Documentation.BasicInjury.Diabetis ? "X" : "-"), gfx, _Font));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Arteriosklerose:", _Documentation.BasicInjury.ArtherioSclerose ? "X" : "-"), gfx, _Font));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Venöse Insuffizienz:", _Documentation.BasicInjury.VenousInsuffency ? "X" : "-"), gfx, _Font));
                if(_Documentation.BasicInjury.Misc)
                {
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Sonstiges:", "X"), gfx, _Font));
                    _PrintElements.Add(new TextPrintItem(string.Empty, gfx, _Font));
                    _PrintElements.Add(new TextPrintItem(_Documentation.BasicInjury.MiscText, gfx, _Font));
                }

                _PrintElements.Add(new HeaderTextPrintItem("Krankenhausaufenthalt", gfx, _CategoryFont));

                // Only Hospitalization.True prints dates and a reason. False and Unknown both fall
                // to the else branch and print "Nein".
                if (_Documentation.Hospitalization == Hospitalization.True)
                {
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Beginn:", _Documentation.HospitalizationInformation.Begin.ToShortDateString()), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Ende:", _Documentation.HospitalizationInformation.End.ToShortDateString()), gfx, _Font));
                    // The reason enum goes through GetEnumString, so for example
                    // HospitalizationReason.Accident prints Resources.GeneralDataControl_Accident.
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Grund:", GetEnumString(_Documentation.HospitalizationInformation.Reason.ToString())), gfx, _Font));
                    // For the Misc reason, the free-text reason is framed by blank lines below the
                    // Grund row.
                    if(_Documentation.HospitalizationInformation.Reason == HospitalizationReason.Misc)
                    {
                        _PrintElements.Add(new TextPrintItem(string.Empty, gfx, _Font));
                        _PrintElements.Add(new TextPrintItem(_Documentation.HospitalizationInformation.ReasonMiscText, gfx, _Font));
                        _PrintElements.Add(new TextPrintItem(string.Empty, gfx, _Font));
                    }
                    // The comment row is added only when the commentary is neither null nor empty.
                    if (!string.IsNullOrEmpty(_Documentation.HospitalizationInformation.Commentary))
                    {
                        _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Kommentar:", _Documentation.HospitalizationInformation.Commentary), gfx, _Font));
                    }
                }
                else
                {
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Nein", string.Empty), gfx, _Font));
                }

                _PrintElements.Add(new HeaderTextPrintItem("Weitere Maßnahmen:", gfx, _CategoryFont));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Lagerung:", _Documentation.FurtherArrangements.Storage ? "X" : "-"), gfx, _Font));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Kompression:", _Documentation.FurtherArrangements.Compression ? "X" : "-"), gfx, _Font));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Lymphdrainage:", _Documentation.FurtherArrangements.LymphDrainage ? "X" : "-"), gfx, _Font));
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Vakuumdrainage:", _Documentation.FurtherArrangements.VacuumDrainage ? "X" : "-"), gfx, _Font));
                if(_Documentation.FurtherArrangements.Misc)
                {
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Sonstiges:", "X"), gfx, _Font));
                    _PrintElements.Add(new TextPrintItem(string.Empty, gfx, _Font));
                    _PrintElements.Add(new TextPrintItem(_Documentation.FurtherArrangements.MiscText, gfx, _Font));
                }

                _PrintElements.Add(new HeaderTextPrintItem("Verbandsfrequenz", gfx, _CategoryFont));
                // The frequency label comes from the dictionary. DressingFrequency.Misc has no
                // entry of its own and resolves to the shared "Misc" key's text, and the free text
                // is added below it.
                _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Frequenz:", GetEnumString(_Documentation.DressingFrequency.ToString())), gfx, _Font));
                if(_Documentation.DressingFrequency == DressingFrequency.Misc)
                {
                    _PrintElements.Add(new TextPrintItem(string.Empty, gfx, _Font));
                    _PrintElements.Add(new TextPrintItem(_Documentation.DressingFrequencyMiscText, gfx, _Font));
                }

                // Each specific documentation starts with a NewPagePrintItem, so each one begins
                // on a fresh page, in the order of the collection.
                foreach(var spec in _Documentation.SpecificDocumentations)
                {
                    _PrintElements.Add(new NewPagePrintItem(gfx));
                    _PrintElements.Add(new TextPrintItem(string.Format("Wundspezifische Dokumentation vom {0}", spec.DocumentationDate.ToShortDateString()), gfx, _CategoryFont));
                    _PrintElements.Add(new TextPrintItem(string.Empty, gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Typ: ", GetEnumString(spec.DocumentationType.ToString())), gfx, _Font));
                    // The doctor row of each specific page shows the DocumentingDoctor of the
                    // parent record, so it is the same on every specific page.
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Dokumentierender Arzt: ", _Documentation.DocumentingDoctor), gfx, _Font));
                    _PrintElements.Add(new HeaderTextPrintItem("Wundbeschreibung", gfx, _CategoryFont));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Lokalisation: ", spec.Localisation), gfx, _Font));
                    // When antibiosis is set, its text follows on a line of its own without a
                    // label.
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Antibiose: ", spec.Antibiosis ? "X" : "-"), gfx, _Font));
                    if(spec.Antibiosis)
                    {
                        _PrintElements.Add(new TextPrintItem(spec.AntibiosisText, gfx, _Font));
                    }
                    // Confinement is looked up by name. Values other than No and Other have no
                    // dictionary entry and show an empty value.
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Krankenhauseinweisung: ", GetEnumString(spec.Confinement.ToString())), gfx, _Font));
                    // Length, width and surface are printed with plain ToString, so the decimal
                    // separator follows the current culture. The surface is taken from the record
                    // as is and not computed from length and width.
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Länge der Wunde in cm:", spec.WoundLength.ToString()), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Breite der Wunde in cm:", spec.WoundWidth.ToString()), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Fläche der Wunde in cm²:", spec.WoundSurface.ToString()), gfx, _Font));

                    _PrintElements.Add(new HeaderTextPrintItem("Infektionsgrad", gfx, _CategoryFont));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Sauber: ", spec.InfectionDegree.Clean ? "X" : "-"), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Fibrinbelege: ", spec.InfectionDegree.FibrinFilm ? "X" : "-"), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Rot/warm/geschwollen: ", spec.InfectionDegree.RedWarmSwollen ? "X" : "-"), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Eiter/Geruch: ", spec.InfectionDegree.Sanies ? "X" : "-"), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Grüne Belege: ", spec.InfectionDegree.GreenFilm ? "X" : "-"), gfx, _Font));

                    _PrintElements.Add(new HeaderTextPrintItem("Wundtiefe", gfx, _CategoryFont));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Epidermis: ", spec.WoundDepth.Epidermis ? "X" : "-"), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Subcutis: ", spec.WoundDepth.Subcutis ? "X" : "-"), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Faszie: ", spec.WoundDepth.Faszie ? "X" : "-"), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Muskel: ", spec.WoundDepth.Muscle ? "X" : "-"), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Knochen/Sehne: ", spec.WoundDepth.Bones ? "X" : "-"), gfx, _Font));
                    
                    _PrintElements.Add(new HeaderTextPrintItem("Wundrand", gfx, _CategoryFont));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Granulationsgewebe:", spec.WoundBorder.GranulationsGewebe ? "X" : "-"), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Rötung/Mazeration: ", spec.WoundBorder.Mazeration ? "X" : "-"), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Taschenbildung: ", spec.WoundBorder.TaschenBildung ? "X" : "-"), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Nekrose: ", spec.WoundBorder.Nekrose ? "X" : "-"), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Ischämisch: ", spec.WoundBorder.Ischaemisch ? "X" : "-"), gfx, _Font));

                    _PrintElements.Add(new HeaderTextPrintItem("Wundumgebung", gfx, _CategoryFont));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Gesundes Gewebe:", spec.WoundSurroundings.HealthyTissue ? "X" : "-"), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Ödem/Hämatom: ", spec.WoundSurroundings.Hematoma ? "X" : "-"), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Rötung/Mazeration: ", spec.WoundSurroundings.Mazeration ? "X" : "-"), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Nekrose: ", spec.WoundSurroundings.Nekrose ? "X" : "-"), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Ischämisch: ", spec.WoundSurroundings.Ischaemisch ? "X" : "-"), gfx, _Font));

                    _PrintElements.Add(new HeaderTextPrintItem("Wundversorgung", gfx, _CategoryFont));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Verbandsmittel:", spec.DressingText), gfx, _Font));
                    // The dressing row prints DressingText directly rather than a dictionary
                    // lookup. The Misc dressing type additionally prints DressingMisc between
                    // blank lines.
                    if(spec.Dressing == Beo.WoundDocumentation.SpecificDocumentation.DressingType.Misc)
                    {
                        _PrintElements.Add(new TextPrintItem(string.Empty, gfx, _Font));
                        _PrintElements.Add(new TextPrintItem(spec.DressingMisc, gfx, _Font));
                        _PrintElements.Add(new TextPrintItem(string.Empty, gfx, _Font));
                    }
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Hautschutz/Säuberung:", spec.WoundCare.SkinProtection ? "X" : "-"), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Nekroseabtragung:", spec.WoundCare.NekroseAbtragung ? "X" : "-"), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Tamponade:", spec.WoundCare.Tamponade ? "X" : "-"), gfx, _Font));
                    _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Abstrich:", spec.WoundCare.Smear ? "X" : "-"), gfx, _Font));
                    // Wound care uses the same Misc pattern as the earlier sections: a Sonstiges
                    // row, a blank line, then the free text.
                    if (spec.WoundCare.Misc)
                    {
                        _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Sonstiges:", "X"), gfx, _Font));
                        _PrintElements.Add(new TextPrintItem(string.Empty, gfx, _Font));
                        _PrintElements.Add(new TextPrintItem(spec.WoundCare.MiscText, gfx, _Font));
                    }
                }

                if (_Documentation.PhotoList.Count > 0)
                {
                    // Each photo gets its own page: the image, then the date row and the
                    // description, separated by blank lines. The description goes in the label
                    // slot with an empty value.
                    foreach (var photo in _Documentation.PhotoList)
                    {
                        _PrintElements.Add(new NewPagePrintItem(gfx));
                        _PrintElements.Add(new ImagePrintItem(photo.Image, gfx));
                        _PrintElements.Add(new TextPrintItem(string.Empty, gfx, _Font));
                        _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Datum:", photo.Date.ToShortDateString()), gfx, _Font));
                        _PrintElements.Add(new TextPrintItem(string.Empty, gfx, _Font));
                        _PrintElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>(photo.Description, string.Empty), gfx, _Font));
                        _PrintElements.Add(new TextPrintItem(string.Empty, gfx, _Font));
                    }
                }
            }
            else
            {
                // The items keep a Graphics reference from when they were created. Rebinding makes
                // them measure and draw with the object passed to this call.
                foreach(var el in _PrintElements)
                {
                    el.Graphics = gfx;
                }
            }
            // The same list instance is returned on every call, so changes the caller makes to it
            // stay in the cache.
            return _PrintElements;
        }
        /// <summary>
        /// Creates the actual header information.
        /// </summary>
        /// <param name="gfx">The used graphics object.</param>
        /// <param name="pageNumber">The actual pagenumber should be part of the header.</param>
        /// <returns>The list of printitems used for printing.</returns>
        protected override List<AbstractPrintItem> GetHeaderItems(Graphics gfx, int pageNumber)
        {
            // The header list is built on the first call with the page number passed then. Later
            // calls rebuild only element 0 so that the page number follows pageNumber.
            if (null == _HeaderElements)
            {
                _HeaderElements = new List<AbstractPrintItem>();
                // Title and page number share one pair row, for example "Wunddokumentation vom
                // <date>" with "Seite: 3" on page 3.
                KeyValuePair<string, string> val = new KeyValuePair<string, string>(string.Format("Wunddokumentation vom {0}", _Documentation.DocumentationDate.ToShortDateString()), string.Format("Seite: {0}", pageNumber));
                _HeaderElements.Add(new SimplePairTextPrintItem(val, gfx, _Font));
                // The patient row puts the first name before the surname, joined by a single
                // space.
                _HeaderElements.Add(new SimplePairTextPrintItem(new KeyValuePair<string, string>("Patient: ", string.Format("{0} {1}", _Documentation.Patient.FirstName, _Documentation.Patient.Name)), gfx, _Font));
                // A horizontal line and an empty text line separate the header from the body
                // content.
                _HeaderElements.Add(new HLinePrintItem(gfx));
                _HeaderElements.Add(new TextPrintItem(string.Empty, gfx, _Font));
            }
            else
            {
                KeyValuePair<string, string> pagenumb1 = new KeyValuePair<string, string>(string.Format("Wunddokumentation vom {0}", _Documentation.DocumentationDate.ToShortDateString()), string.Format("Seite: {0}", pageNumber));
                // Only the title row depends on the page, so it is the only item replaced. The
                // name, line and spacer items are reused from the first call.
                _HeaderElements[0] = new SimplePairTextPrintItem(pagenumb1, gfx, _Font);
                // The loop also resets Graphics on the new element 0, which already received gfx
                // in its constructor. The other three items get the current Graphics object here.
                foreach (var el in _HeaderElements)
                {
                    el.Graphics = gfx;
                }
            }
            return _HeaderElements;
        }
    }
}
