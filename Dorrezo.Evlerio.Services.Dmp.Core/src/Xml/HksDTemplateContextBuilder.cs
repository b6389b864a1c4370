/*
 * Turns one HksDocumentation into a DmpTemplateContext whose body is a fixed sequence of Sciphox
 * paragraphs, each holding parameters with boolean, numeric or coded results. BuildContext is the
 * entry point: it calls the inherited lookups for care provider, cost center and patient, sets the
 * HZV flag, and only then picks the documentation type, builds the header and builds the body. The
 * HZV flag chooses between the two documentation types and their matching identifying names.
 * IsOldInterfaceVersion is checked in almost every builder and switches between an older, shorter
 * parameter layout and a newer one with extra parameters and different completeness rules. The
 * overrides for the administrative, anamnesis, occurrence, medication, training and treatment plan
 * paragraphs return paragraphs with no parameters.
 */
#region Usings

using System.Globalization;

using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data;

#endregion

namespace Dorrezo.Evlerio.Services.Dmp.Core.Xml
{
    /// <summary>
    /// Clase para la construction del Xml del HksD
    /// </summary>
    public class HksDTemplateContextBuilder : DmpTemplateContextBuilder
    {
        /// <summary>
        /// Source documentation, set only by the constructor and read by every builder method; a
        /// null value makes BuildContext fail on its first property access.
        /// </summary>
        private HksDocumentation _Documentation;

        /// <summary>
        /// Stays false until BuildContext sets it, so GetDocumentationType and GetIdentifyingName
        /// give the non-HZV variant if they are called before BuildContext.
        /// </summary>
        private bool _HzvParticipation;

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="doc">Dokumentation</param>
        public HksDTemplateContextBuilder(HksDocumentation doc)
        {
            // The reference is stored without a null check or copy, so later changes to the
            // documentation object show up in the next BuildContext call.
            _Documentation = doc;
        }

        #endregion
        /// <summary>
        /// Not cached: each access calls DmpUtilities again with the current documentation, and the
        /// many checks in the body builders all depend on this one result.
        /// </summary>
        private bool IsOldInterfaceVersion
        {
            get
            {
                // True selects the older layout throughout the builders, which leaves out
                // UeberweiserHatHKSDurchgefuehrt, the biopsy follow-up parameters and the extra
                // histopathology findings.
                return DmpUtilities.IsDocumentationPreQ12019(_Documentation);
            }
        }
        /// <summary>
        /// Crear el template context para la HKS-D
        /// </summary>
        /// <returns>template context</returns>
        public override DmpTemplateContext BuildContext()
        {
            // The three lookups keep no return value here and run before BuildHeader, so any state
            // they set in the base class is ready when the header is built.
            GetCareProvider(_Documentation.CareProviderId);
            GetCostCenter(_Documentation.CareProviderContractId);
            // CreatedDate is read through .Value, so a documentation without a creation date
            // cannot be built.
            GetPatient(_Documentation.DmpPatientParticipation.PatientId, _Documentation.CreatedDate.Value);

            // Has to run before GetDocumentationType below, because that method and
            // GetIdentifyingName read only this field.
            this._HzvParticipation = GetHasHzvParticipation(this._Documentation);

            DmpTemplateContext context = new DmpTemplateContext();
            // The type is kept on the builder as well as on the context, so later base-class code
            // that reads DocumentationType sees the same value.
            this.DocumentationType = this.GetDocumentationType();
            context.DocumentationType = this.DocumentationType;
            context.Header = BuildHeader(_Documentation);
            context.Body = BuildBody();

            return context;
        }

        /// <summary>
        /// Only the HZV flag decides the result: true gives HKSDEV and false gives HKSD.
        /// </summary>
        protected override DmpDocumentationTypes GetDocumentationType()
        {
            if (this._HzvParticipation)
            {
                return DmpDocumentationTypes.HKSDEV;
            }
            else
            {
                return DmpDocumentationTypes.HKSD;
            }
        }

        /// <summary>
        /// Goes with GetDocumentationType: the HZV case gets the name ending in "Ergänzende
        /// Verträge", all others the plain dermatologist name.
        /// </summary>
        protected override string GetIdentifyingName()
        {
            if (this._HzvParticipation)
            {
                return "eDokumentation Hautkrebs-Screening - Dermatologe - Ergänzende Verträge";
            }
            else
            {
                return "eDokumentation Hautkrebs-Screening - Dermatologe";
            }

        }

        /// <summary>
        /// Returned as a fixed string and not taken from the documentation.
        /// </summary>
        protected override string GetKbvPruefnummer()
        {
            return "Y/53/2201/36/346";
        }

        /// <summary>
        /// The XPM name comes from the shared KBVSoftwareNames constants, while its version below
        /// is a literal string kept in this class.
        /// </summary>
        protected override string GetXpmSoftwareName()
        {
            return Dorrezo.Evlerio.Services.Dmp.Contract.Export.KBVSoftwareNames.XPM_EHKS;
        }

        protected override string GetXpmSoftwareVersion()
        {
            // Literal version string; it is not read from any assembly or configuration.
            return "2.00";
        }

        /// <summary>
        /// The XSD name comes from KBVSoftwareNames, like the XPM name, and pairs with the literal
        /// version below.
        /// </summary>
        protected override string GetXsdSoftwareName()
        {
            return Dorrezo.Evlerio.Services.Dmp.Contract.Export.KBVSoftwareNames.XSD_EHKS;
        }

        protected override string GetXsdSoftwareVersion()
        {
            return "2.02";
        }

        /// <summary>
        /// All paragraphs are built first and then added in a fixed order: referral, referrer's
        /// suspected diagnosis, dermatologist's suspected diagnosis, biopsy/excision,
        /// histopathology. Only the second and the last can be null here, because the other
        /// builders always return a paragraph, so the other null checks never skip anything.
        /// </summary>
        protected override BodyElement BuildBody()
        {
            BodyElement body = new BodyElement();


            //ueberweisung
            SciphoxParagraphElement paragraphUeberweisung = BuildParagraphUeberweisung();

            //verdachtsdiagnoseueberweiser
            SciphoxParagraphElement paragraphVerdachtsdiagnoseUeberweisung = null;
            // In the old layout the referrer's suspected diagnosis is sent only for a referral. In
            // the new layout it is always sent, and without complete answers it holds just a
            // single "false" parameter.
            if (IsOldInterfaceVersion)
            {
                // HasValue plus == true equals a plain == true on a nullable bool: null and false
                // both leave the paragraph out.
                if (this._Documentation.Ueberweisung.HasValue && this._Documentation.Ueberweisung == true)
                {
                    paragraphVerdachtsdiagnoseUeberweisung = this.BuildParagraphVerdachtsdiagnoseUeberweisung();
                }
            }
            else
            {
                paragraphVerdachtsdiagnoseUeberweisung = this.BuildParagraphVerdachtsdiagnoseUeberweisung();
            }
            //verdachtsdiagnosedermatologe
            SciphoxParagraphElement paragraphVerdachtsdiagnoseDermatologe = this.BuildParagraphVerdachtsdiagnoseDermatologe();

            //biopsieexzision
            SciphoxParagraphElement paragraphBiopsieExzision = this.BuildParagraphBiopsieExzision();

            //histopathologie
            SciphoxParagraphElement paragraphHistopathologie = null;
            // Histopathology needs a biopsy: a null or false Biopsie leaves the paragraph out
            // entirely, even if histology fields are filled.
            if (this._Documentation.Biopsie.HasValue && this._Documentation.Biopsie == true)
            {
                paragraphHistopathologie = this.BuildParagraphHistopathologie();
            }

            if (paragraphUeberweisung != null)
            {
                body.AddParagraphElement(paragraphUeberweisung);
            }

            if (paragraphVerdachtsdiagnoseUeberweisung != null)
            {
                body.AddParagraphElement(paragraphVerdachtsdiagnoseUeberweisung);
            }

            if (paragraphVerdachtsdiagnoseDermatologe != null)
            {
                body.AddParagraphElement(paragraphVerdachtsdiagnoseDermatologe);
            }

            if (paragraphBiopsieExzision != null)
            {
                body.AddParagraphElement(paragraphBiopsieExzision);
            }

            if (paragraphHistopathologie != null)
            {
                body.AddParagraphElement(paragraphHistopathologie);
            }
            return body;
        }

        /// <summary>
        /// The referral parameter is always added, and it gets a result only when Ueberweisung has
        /// a value, so an unanswered question still shows up as an empty parameter.
        /// </summary>
        protected SciphoxParagraphElement BuildParagraphUeberweisung()
        {
            SciphoxParagraphElement paragraph = new SciphoxParagraphElement(Paragraphs.Ueberweisung);

            SciphoxParameterElement parameter = new SciphoxParameterElement(Parameters.Ueberweisung);
            if (this._Documentation.Ueberweisung.HasValue)
            {
                SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.Ueberweisung));
                parameter.AddResultElement(result);
            }
            paragraph.AddParameterElement(parameter);

            // The new layout adds whether the referrer did the screening, with the same pattern of
            // an always-present parameter whose result is optional.
            if (!IsOldInterfaceVersion)
            {
                //Überweiser hat HKS Durchgeführt
                parameter = new SciphoxParameterElement(Parameters.UeberweiserHatHKSDurchgefuehrt);
                if (this._Documentation.UeberweiserHatHKSDurchgefuehrt.HasValue)
                {
                    SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.UeberweiserHatHKSDurchgefuehrt.Value));
                    parameter.AddResultElement(result);
                }
                paragraph.AddParameterElement(parameter);
            }
            return paragraph;

        }

        /// <summary>
        /// All-or-nothing: VerdachtsdiagnoseLiegtVor is "true" only when every required answer is
        /// present, and then each answer follows as its own parameter. If any answer is missing,
        /// only VerdachtsdiagnoseLiegtVor = "false" is sent and the answers that were given are
        /// dropped.
        /// </summary>
        protected SciphoxParagraphElement BuildParagraphVerdachtsdiagnoseUeberweisung()
        {
            SciphoxParagraphElement paragraph = new SciphoxParagraphElement(Paragraphs.VerdachtsdiagnoseUeberweisung);

            SciphoxParameterElement parameter = new SciphoxParameterElement(Parameters.VerdachtsdiagnoseLiegtVor);

            // The old layout does not require VerdachtAndererHautkrebs. For example, in the new
            // layout MalignesMelanom = true, Basalzellkarzinom = false, SpinozellulaeresKarzinom =
            // false and VerdachtAndererHautkrebs = null gives isComplete = false, so the recorded
            // melanoma suspicion is not sent.
            bool isComplete = (IsOldInterfaceVersion || _Documentation.VerdachtAndererHautkrebs.HasValue) &&
                this._Documentation.MalignesMelanom.HasValue &&
                this._Documentation.Basalzellkarzinom.HasValue &&
                this._Documentation.SpinozellulaeresKarzinom.HasValue;
            if (isComplete)
            {
                // "true" here means the answers are complete, not that any suspicion was found:
                // all three answers false still yields "true" followed by three "false" results.
                SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(true));
                parameter.AddResultElement(result);
                paragraph.AddParameterElement(parameter);

                parameter = new SciphoxParameterElement(Parameters.MalignesMelanom);
                result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.MalignesMelanom));
                parameter.AddResultElement(result);
                paragraph.AddParameterElement(parameter);

                parameter = new SciphoxParameterElement(Parameters.Basalzellkarzinom);
                result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.Basalzellkarzinom));
                parameter.AddResultElement(result);
                paragraph.AddParameterElement(parameter);

                parameter = new SciphoxParameterElement(Parameters.SpinozellulaeresKarzinom);
                result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.SpinozellulaeresKarzinom));
                parameter.AddResultElement(result);
                paragraph.AddParameterElement(parameter);

                // VerdachtAndererHautkrebs is sent only in the new layout, matching its place in
                // isComplete above.
                if (!IsOldInterfaceVersion)
                {
                    parameter = new SciphoxParameterElement(Parameters.andererHautkrebs);
                    result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.VerdachtAndererHautkrebs));
                    parameter.AddResultElement(result);
                    paragraph.AddParameterElement(parameter);
                }
            }
            else
            {
                // The incomplete case sends only the "false" VerdachtsdiagnoseLiegtVor parameter
                // and none of the individual answers.
                SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(false));
                parameter.AddResultElement(result);
                paragraph.AddParameterElement(parameter);
            }

            return paragraph;

        }

        /// <summary>
        /// The two layouts follow different rules here. The old one adds each of the three findings
        /// on its own, only when it has a value. The new one uses the same all-or-nothing pattern
        /// as the referrer's paragraph, but across five answers.
        /// </summary>
        protected SciphoxParagraphElement BuildParagraphVerdachtsdiagnoseDermatologe()
        {
            SciphoxParagraphElement paragraph = new SciphoxParagraphElement(Paragraphs.VerdachtsdiagnoseDerma);
            if (IsOldInterfaceVersion)
            {
                SciphoxParameterElement parameter = new SciphoxParameterElement(Parameters.MalignesMelanom);
                // Unlike the other paragraphs, an old-layout parameter without a value is not
                // added at all; the created element is simply replaced on the next assignment.
                if (this._Documentation.MalignesMelanomDerma.HasValue)
                {
                    SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.MalignesMelanomDerma));
                    parameter.AddResultElement(result);
                    paragraph.AddParameterElement(parameter);
                }

                parameter = new SciphoxParameterElement(Parameters.Basalzellkarzinom);
                if (this._Documentation.BasalzellkarzinomDerma.HasValue)
                {
                    SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.BasalzellkarzinomDerma));
                    parameter.AddResultElement(result);
                    paragraph.AddParameterElement(parameter);
                }

                parameter = new SciphoxParameterElement(Parameters.SpinozellulaeresKarzinom);
                if (this._Documentation.SpinozellulaeresKarzinomDerma.HasValue)
                {
                    SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.SpinozellulaeresKarzinomDerma));
                    parameter.AddResultElement(result);
                    paragraph.AddParameterElement(parameter);
                }
            }
            else
            {
                SciphoxParameterElement parameter = new SciphoxParameterElement(Parameters.VerdachtsdiagnoseDerma);
                // All five dermatologist answers, including
                // SonstigerAbklaerungsbeduerftigerBefund, must be present. A single null turns the
                // whole paragraph into one "false" VerdachtsdiagnoseDerma parameter.
                if (this._Documentation.MalignesMelanomDerma.HasValue &&
                   this._Documentation.BasalzellkarzinomDerma.HasValue &&
                   this._Documentation.SpinozellulaeresKarzinomDerma.HasValue &&
                   this._Documentation.VDAndererHautkrebsDerma.HasValue &&
                   this._Documentation.SonstigerAbklaerungsbeduerftigerBefund.HasValue)
                {
                    // As in the referrer's paragraph, "true" marks that the answers are complete;
                    // the answers themselves follow as separate parameters.
                    SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(true));
                    parameter.AddResultElement(result);
                    paragraph.AddParameterElement(parameter);

                    parameter = new SciphoxParameterElement(Parameters.MalignesMelanom);
                    result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.MalignesMelanomDerma));
                    parameter.AddResultElement(result);
                    paragraph.AddParameterElement(parameter);

                    parameter = new SciphoxParameterElement(Parameters.Basalzellkarzinom);
                    result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.BasalzellkarzinomDerma));
                    parameter.AddResultElement(result);
                    paragraph.AddParameterElement(parameter);

                    parameter = new SciphoxParameterElement(Parameters.SpinozellulaeresKarzinom);
                    result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.SpinozellulaeresKarzinomDerma));
                    parameter.AddResultElement(result);
                    paragraph.AddParameterElement(parameter);

                    parameter = new SciphoxParameterElement(Parameters.andererHautkrebs);
                    result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.VDAndererHautkrebsDerma));
                    parameter.AddResultElement(result);
                    paragraph.AddParameterElement(parameter);

                    // This finding is taken from SonstigerAbklaerungsbeduerftigerBefund, which has
                    // no Derma suffix, although the parameter is the dermatologist's one.
                    parameter = new SciphoxParameterElement(Parameters.sonstigerAbklaerungsbeduerftigerBefundDerma);
                    result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.SonstigerAbklaerungsbeduerftigerBefund));
                    parameter.AddResultElement(result);
                    paragraph.AddParameterElement(parameter);
                }
                else
                {
                    // The incomplete case drops every individual dermatologist answer that was
                    // given.
                    SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(false));
                    parameter.AddResultElement(result);
                    paragraph.AddParameterElement(parameter);
                }
            }
            return paragraph;

        }

        /// <summary>
        /// The biopsy parameter is always added and gets a result only when Biopsie has a value.
        /// The new layout then adds up to three more parameters, each only when its source has a
        /// value.
        /// </summary>
        protected SciphoxParagraphElement BuildParagraphBiopsieExzision()
        {
            SciphoxParagraphElement paragraph = new SciphoxParagraphElement(Paragraphs.BiopsieExzision);

            SciphoxParameterElement parameter = new SciphoxParameterElement(Parameters.BiopsieExzision);
            if (this._Documentation.Biopsie.HasValue)
            {
                SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.Biopsie));
                parameter.AddResultElement(result);
            }
            paragraph.AddParameterElement(parameter);

            if (!IsOldInterfaceVersion)
            {
                // The count is sent only for a true Biopsie with a known count, so a count entered
                // with Biopsie false or null is left out.
                if (this._Documentation.Biopsie.HasValue && this._Documentation.Biopsie.Value)
                {
                    if (this._Documentation.AnzahlBiopsien.HasValue)
                    {
                        parameter = new SciphoxParameterElement(Parameters.AnzahlBiopsien);
                        // The count goes through ConvertInt32ToString and carries Units.Number,
                        // unlike the boolean results elsewhere, which have no unit.
                        SciphoxResultElement result = new SciphoxResultElement(ConvertInt32ToString(this._Documentation.AnzahlBiopsien.Value, 0), Units.Number);
                        parameter.AddResultElement(result);
                        paragraph.AddParameterElement(parameter);
                    }
                }

                // These two follow-up answers do not depend on Biopsie and are added whenever they
                // have a value.
                if (this._Documentation.AnderweitigeTherapieOderDiagnostik.HasValue)
                {
                    parameter = new SciphoxParameterElement(Parameters.anderweitigeTherapieOderDiagnostik);
                    SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.AnderweitigeTherapieOderDiagnostik));
                    parameter.AddResultElement(result);
                    paragraph.AddParameterElement(parameter);
                }

                if (this._Documentation.DerzeitKeineWeitereTherapieOderDiagnostik.HasValue)
                {
                    parameter = new SciphoxParameterElement(Parameters.derzeitKeineWeitereTherapie);
                    SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.DerzeitKeineWeitereTherapieOderDiagnostik));
                    parameter.AddResultElement(result);
                    paragraph.AddParameterElement(parameter);
                }
            }
            return paragraph;

        }

        /// <summary>
        /// The melanoma, basal cell and spinous cell parameters are always added, with a result
        /// only when the finding has a value. A true finding adds sub-parameters, and the new
        /// layout appends five more always-present parameters.
        /// </summary>
        protected SciphoxParagraphElement BuildParagraphHistopathologie()
        {
            SciphoxParagraphElement paragraph = new SciphoxParagraphElement(Paragraphs.Histopathologie);

            SciphoxParameterElement parameter = new SciphoxParameterElement(Parameters.MalignesMelanom);
            if (this._Documentation.HistoMalignesMelanom.HasValue)
            {
                SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.HistoMalignesMelanom));
                parameter.AddResultElement(result);
                if (this._Documentation.HistoMalignesMelanom.HasValue && this._Documentation.HistoMalignesMelanom == true)
                {
                    // The classification sub-parameter is added when any of the three melanoma
                    // fields has a value, even if neither in-situ nor invasive is true. For
                    // example, MelanomSize alone or MelanomInSitu = false gives an empty
                    // Klassifikation, and both flags true give two results.
                    if (this._Documentation.MelanomInSitu.HasValue ||
                        this._Documentation.MelanomInvasiv.HasValue ||
                        this._Documentation.MelanomSize.HasValue)
                    {
                        SciphoxParameterElement subParameterKlassifikation = new SciphoxParameterElement(Parameters.Klassifikation);
                        if (this._Documentation.MelanomInSitu.HasValue && this._Documentation.MelanomInSitu == true)
                        {
                            SciphoxResultElement resultKlassifikation = new SciphoxResultElement(Results.MelanomaInSitu);
                            subParameterKlassifikation.AddResultElement(resultKlassifikation);
                        }
                        if (this._Documentation.MelanomInvasiv.HasValue && this._Documentation.MelanomInvasiv == true)
                        {
                            SciphoxResultElement resultKlassifikation = new SciphoxResultElement(Results.InvasivesMelanom);
                            subParameterKlassifikation.AddResultElement(resultKlassifikation);
                        }
                        parameter.SubParameters.Add(subParameterKlassifikation);
                    }

                    // The Breslow thickness enum is mapped one to one: Smaller_1, One_Two,
                    // Two_Four and Bigger_4 become TumordickeBreslow1 to TumordickeBreslow4.
                    if (this._Documentation.MelanomSize.HasValue)
                    {
                        SciphoxParameterElement subParameterMelanomSize = new SciphoxParameterElement(Parameters.TumordickeBreslow);
                        SciphoxResultElement resultMelanomSize = null;
                        switch (this._Documentation.MelanomSize.Value)
                        {
                            case HksMelanomSize.Smaller_1:
                                resultMelanomSize = new SciphoxResultElement(Results.TumordickeBreslow1);
                                break;
                            case HksMelanomSize.One_Two:
                                resultMelanomSize = new SciphoxResultElement(Results.TumordickeBreslow2);
                                break;
                            case HksMelanomSize.Two_Four:
                                resultMelanomSize = new SciphoxResultElement(Results.TumordickeBreslow3);
                                break;
                            case HksMelanomSize.Bigger_4:
                                resultMelanomSize = new SciphoxResultElement(Results.TumordickeBreslow4);
                                break;
                            default:
                                break;
                        }
                        subParameterMelanomSize.AddResultElement(resultMelanomSize);
                        parameter.SubParameters.Add(subParameterMelanomSize);
                    }

                }
            }
            paragraph.AddParameterElement(parameter);

            parameter = new SciphoxParameterElement(Parameters.Basalzellkarzinom);
            if (this._Documentation.HistoBasalkarzinom.HasValue)
            {
                SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.HistoBasalkarzinom));
                parameter.AddResultElement(result);
                if (this._Documentation.HistoBasalkarzinom.HasValue && this._Documentation.HistoBasalkarzinom == true)
                {
                    // The horizontal diameter sub-parameter is always added for a true basal cell
                    // finding, empty if the diameter is missing. The vertical one is added only
                    // when its value exists.
                    SciphoxParameterElement subParameterTumordurchmesser = new SciphoxParameterElement(Parameters.HorizontalerTumordurchmesser);
                    if (this._Documentation.BasalkarzinomHorizontalDiameter.HasValue)
                    {
                        // Formatted with one decimal under de-DE, which gives a comma separator:
                        // 12.37 becomes "12,4" and 4 becomes "4,0", both in millimeters.
                        SciphoxResultElement resultTumordurchmesser = new SciphoxResultElement(
                            this._Documentation.BasalkarzinomHorizontalDiameter.Value.ToString("0.0", CultureInfo.GetCultureInfo("de-DE")), Units.Millimeter);
                        subParameterTumordurchmesser.AddResultElement(resultTumordurchmesser);
                    }
                    parameter.SubParameters.Add(subParameterTumordurchmesser);

                    if (this._Documentation.BasalkarzinomVerticalDiameter.HasValue)
                    {
                        subParameterTumordurchmesser = new SciphoxParameterElement(Parameters.VertikalerTumordurchmesser);
                        SciphoxResultElement resultTumordurchmesser = new SciphoxResultElement(
                            this._Documentation.BasalkarzinomVerticalDiameter.Value.ToString("0.0", CultureInfo.GetCultureInfo("de-DE")), Units.Millimeter);
                        subParameterTumordurchmesser.AddResultElement(resultTumordurchmesser);
                        parameter.SubParameters.Add(subParameterTumordurchmesser);
                    }
                }
            }
            paragraph.AddParameterElement(parameter);

            parameter = new SciphoxParameterElement(Parameters.SpinozellulaeresKarzinom);
            if (this._Documentation.HistoSpinozellulaeresKarzinom.HasValue)
            {
                SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.HistoSpinozellulaeresKarzinom));
                parameter.AddResultElement(result);
                if (this._Documentation.HistoSpinozellulaeresKarzinom.HasValue && this._Documentation.HistoSpinozellulaeresKarzinom == true)
                {
                    // Unlike the melanoma case, Klassifikation is always added for a true spinous
                    // cell finding, so if neither in-situ nor invasive is true it has no results.
                    SciphoxParameterElement subParameterKlassifikation = new SciphoxParameterElement(Parameters.Klassifikation);
                    if (this._Documentation.KarzinomInSitu.HasValue && this._Documentation.KarzinomInSitu == true)
                    {
                        SciphoxResultElement resultKlassifikation = new SciphoxResultElement(Results.KarzinomaInSitu);
                        subParameterKlassifikation.AddResultElement(resultKlassifikation);
                    }
                    if (this._Documentation.KarzinomInvasiv.HasValue && this._Documentation.KarzinomInvasiv == true)
                    {
                        SciphoxResultElement resultKlassifikation = new SciphoxResultElement(Results.InvasivesKarzinom);
                        subParameterKlassifikation.AddResultElement(resultKlassifikation);
                    }
                    parameter.SubParameters.Add(subParameterKlassifikation);

                    if (this._Documentation.KarzinomSize.HasValue)
                    {
                        // KarzinomSize is sent as the Grading sub-parameter, mapping Gx and G1 to
                        // G4 onto the matching Grading results.
                        SciphoxParameterElement subParameterKarzinomSize = new SciphoxParameterElement(Parameters.Grading);
                        SciphoxResultElement resultKarzinomSize = null;
                        switch (this._Documentation.KarzinomSize.Value)
                        {
                            case HksKarzinomSize.Gx:
                                resultKarzinomSize = new SciphoxResultElement(Results.GradingGx);
                                break;
                            case HksKarzinomSize.G1:
                                resultKarzinomSize = new SciphoxResultElement(Results.GradingG1);
                                break;
                            case HksKarzinomSize.G2:
                                resultKarzinomSize = new SciphoxResultElement(Results.GradingG2);
                                break;
                            case HksKarzinomSize.G3:
                                resultKarzinomSize = new SciphoxResultElement(Results.GradingG3);
                                break;
                            case HksKarzinomSize.G4:
                                resultKarzinomSize = new SciphoxResultElement(Results.GradingG4);
                                break;
                            default:
                                break;
                        }
                        subParameterKarzinomSize.AddResultElement(resultKarzinomSize);
                        parameter.SubParameters.Add(subParameterKarzinomSize);
                    }
                }
            }
            paragraph.AddParameterElement(parameter);

            // The new layout appends five more histology findings. Each parameter is always
            // present and gets a result only when the matching Histo field has a value.
            if (!IsOldInterfaceVersion)
            {
                parameter = new SciphoxParameterElement(Parameters.andererHautkrebs);
                if (this._Documentation.HistoAndererHautkrebs.HasValue)
                {
                    SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.HistoAndererHautkrebs));
                    parameter.AddResultElement(result);
                }
                paragraph.AddParameterElement(parameter);

                parameter = new SciphoxParameterElement(Parameters.AtypischerNN);
                if (this._Documentation.HistoAtypischerNN.HasValue)
                {
                    SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.HistoAtypischerNN));
                    parameter.AddResultElement(result);
                }
                paragraph.AddParameterElement(parameter);

                parameter = new SciphoxParameterElement(Parameters.jcdaNN);
                if (this._Documentation.HistoJcdAtypischerNN.HasValue)
                {
                    SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.HistoJcdAtypischerNN));
                    parameter.AddResultElement(result);
                }
                paragraph.AddParameterElement(parameter);

                parameter = new SciphoxParameterElement(Parameters.AktinischeKeratose);
                if (this._Documentation.HistoAktinischeKeratose.HasValue)
                {
                    SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.HistoAktinischeKeratose));
                    parameter.AddResultElement(result);
                }
                paragraph.AddParameterElement(parameter);

                parameter = new SciphoxParameterElement(Parameters.AndereNRHautveraenderung);
                if (this._Documentation.HistoAndereNRHautveraenderung.HasValue)
                {
                    SciphoxResultElement result = new SciphoxResultElement(ConvertBoolToString(this._Documentation.HistoAndereNRHautveraenderung));
                    parameter.AddResultElement(result);
                }
                paragraph.AddParameterElement(parameter);

            }


            return paragraph;

        }

        /// <summary>
        /// This and the following overrides satisfy the base class with paragraphs that hold only
        /// their paragraph code and no parameters; BuildBody here does not add them to the body.
        /// </summary>
        protected override SciphoxParagraphElement BuildParagraphAdministrativeData()
        {
            return new SciphoxParagraphElement(Paragraphs.AdministrativeData);
        }

        protected override SciphoxParagraphElement BuildParagraphAnamnesis()
        {
            return new SciphoxParagraphElement(Paragraphs.Anamnese);
        }

        protected override SciphoxParagraphElement BuildParagraphRelevantOccurrences()
        {
            return new SciphoxParagraphElement(Paragraphs.RelevantOccurences);
        }

        protected override SciphoxParagraphElement BuildParagraphMedication()
        {
            return new SciphoxParagraphElement(Paragraphs.Medication);
        }

        protected override SciphoxParagraphElement BuildParagraphTraining()
        {
            return new SciphoxParagraphElement(Paragraphs.Training);
        }

        protected override SciphoxParagraphElement BuildParagraphTreatmentPlan()
        {
            return new SciphoxParagraphElement(Paragraphs.TreatmentPlan);
        }
    }
}
