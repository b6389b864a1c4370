/*
 * Turns one breast-cancer DMP documentation record into a DmpTemplateContext. BuildContext runs
 * the base lookups for care provider, cost center and patient, sets the documentation type, takes
 * the header from the base class and builds the body here. The body is a fixed sequence of
 * paragraph builders; each reads the same stored record and returns null when it has nothing to
 * emit. IsFirstDocumentation decides which paragraphs apply, and IsOldInterfaceVersion picks
 * between older and newer parameter, result and paragraph codes. A parameter joins its paragraph
 * only when it holds a result, and checkbox inputs can give several results under one parameter.
 */
using System;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Services.Dmp.Core.Xml
{
    /// <summary>
    /// Specialises the shared template-context builder for the BRK documentation type. The
    /// overrides below supply the identifying name, the test number, the software names and
    /// versions, and the body paragraphs. Header construction, ConvertToDateString and the care
    /// provider, cost center and patient lookups are inherited. One instance describes exactly one
    /// record, because the record is fixed at construction and never swapped.
    /// </summary>
    public class BrkTemplateContextBuilder : DmpTemplateContextBuilder
    {
        /// <summary>
        /// The record that every builder method reads. It is assigned once in the constructor and
        /// never reassigned, so all paragraphs describe the same documentation. The builders read
        /// nullable members such as IsFirstDocumentation.Value and CreatedDate.Value directly, so
        /// the record must be filled in before BuildContext is called.
        /// </summary>
        private readonly DmpDocumentationBrustkrebs _Documentation;

        /// <summary>
        /// Only stores the record, with no null check. No lookup or building happens until
        /// BuildContext, so incomplete data cannot make construction fail.
        /// </summary>
        public BrkTemplateContextBuilder(DmpDocumentationBrustkrebs doc)
        {
            _Documentation = doc;
        }

        // decision what logic to use: interfaces till December 2018 or new interface since January 2019
        private bool IsOldInterfaceVersion
        {
            // Evaluated on every access rather than cached, so each read calls
            // DmpUtilities.IsDocumentationPreQ42018 again. Several builders copy it into a local
            // once and reuse it across many ternaries. True selects the older parameter, result
            // and paragraph codes throughout this class; false selects the newer ones.
            get { return DmpUtilities.IsDocumentationPreQ42018(_Documentation); }
        }

        /// <summary>
        /// Entry point. CreatedDate.Value is passed to GetPatient, so a record without a creation
        /// date throws InvalidOperationException before any context exists. DmpPatientParticipation
        /// must also be non-null. The return values of the three lookups are not used in this
        /// method.
        /// </summary>
        public override DmpTemplateContext BuildContext()
        {
            GetCareProvider(_Documentation.CareProviderId);
            GetCostCenter(_Documentation.CareProviderContractId);
            GetPatient(_Documentation.DmpPatientParticipation.PatientId, _Documentation.CreatedDate.Value);

            DmpTemplateContext context = new DmpTemplateContext();

            // documentation type

            DocumentationType = GetDocumentationType();
            // The line above has already stored GetDocumentationType's result on the inherited
            // DocumentationType member, before the header is built. The context receives the same
            // value.
            context.DocumentationType = DocumentationType;
            // BuildHeader receives the record as an argument, whereas BuildBody and every
            // paragraph builder read the _Documentation field.
            context.Header = BuildHeader(_Documentation);
            context.Body = BuildBody();

            return context;
        }

        /// <summary>
        /// Maps IsFirstDocumentation to the two BRK types. True gives BrkFirstDocumentation, false
        /// gives BrkFollowupDocumentation, and an unset flag also falls back to follow-up. This is
        /// the only place in the class that tolerates an unset IsFirstDocumentation; the paragraph
        /// builders read .Value and throw InvalidOperationException when it is missing.
        /// </summary>
        protected override DmpDocumentationTypes GetDocumentationType()
        {
            if (_Documentation.IsFirstDocumentation.HasValue)
                if (_Documentation.IsFirstDocumentation.Value)
                    return DmpDocumentationTypes.BrkFirstDocumentation;
                else
                    return DmpDocumentationTypes.BrkFollowupDocumentation;
            else
                return DmpDocumentationTypes.BrkFollowupDocumentation;
        }

        /// <summary>
        /// A fixed identifier handed to the base class. It is the same for every BRK record,
        /// regardless of interface version or first versus follow-up documentation.
        /// </summary>
        protected override string GetIdentifyingName()
        {
            return "DMP_BRK";
        }
        

        /// <summary>
        /// Returns a constant test-number string verbatim. It does not vary with
        /// IsOldInterfaceVersion or with the documentation's own data.
        /// </summary>
        protected override string GetKbvPruefnummer()
        {
            return "Y/101/2201/24/346";
        }

        /// <summary>
        /// The XPM software name comes from the shared KBVSoftwareNames constants rather than a
        /// local literal.
        /// </summary>
        protected override string GetXpmSoftwareName()
        {
            return KBVSoftwareNames.XPM_BRT;
        }

        /// <summary>
        /// The XPM and XSD version strings are fixed literals. They do not follow
        /// IsOldInterfaceVersion, so documentations of both interface versions report the same
        /// versions.
        /// </summary>
        protected override string GetXpmSoftwareVersion()
        {
            return "2.00";
        }

        /// <summary>
        /// The XSD name likewise comes from KBVSoftwareNames, paired with the version literal
        /// below.
        /// </summary>
        protected override string GetXsdSoftwareName()
        {
            return KBVSoftwareNames.XSD_BRT;
        }

        protected override string GetXsdSoftwareVersion()
        {
            return "2.02";
        }
        
        /// <summary>
        /// All eleven builders run before anything is added, and each returns null when it
        /// contributes nothing. For a first documentation, only BRK 1, 3, 4, 5, 8, 9, 10 and 11 can
        /// be non-null, with BRK 8 only under the old interface. For a follow-up, only BRK 2, 5, 6,
        /// 7, 10 and 11 can be. BRK 11 ignores IsFirstDocumentation and checks only IsPnp.
        /// </summary>
        protected override BodyElement BuildBody()
        {
            // Starts empty. If every builder returns null, the body is still returned, with no
            // paragraphs, rather than null.
            BodyElement body = new BodyElement();

            // BRK 1 Einschreibung
            SciphoxParagraphElement paraEinschreibung = BuildParagraphEinschreibung();

            // BRK 2 Einschreibung wegen
            SciphoxParagraphElement paraEinschreibungWegen = BuildParagraphEinschreibungWegen();

            // BRK 3 Ananmnese
            SciphoxParagraphElement paraAnamnese = BuildParagraphAnamnese();

            // BRK 4 Befunde primärtumor
            SciphoxParagraphElement paraBefPrimTumors = BuildParagraphBefPrimTumors();

            // BRK 5 Behandlung primärtumor
            SciphoxParagraphElement paraBehandPrimTumors = BuildParagraphBehandPrimTumors();

            // BRK 6 letzte doku, ereignisse
            SciphoxParagraphElement paraSeitLetzteDokuAufgetreteEreignisse = BuildParagraphSeitLetzteDokuAufgetreteEreignisse();

            // BRK 7 behandlung der fortgeschrittenen erkrankhung
            SciphoxParagraphElement paraBehandFortErkranung = BuildParagraphBehandFortErkranung();

            // BRK 8 befunde u ttherapie bei lokoregio rezidiv
            SciphoxParagraphElement paraBefTheraLokoRez = BuildParagraphBefTheraLokoRez();

            // BRK 9 befunde uns therapie bei fernmetastasen
            SciphoxParagraphElement paraBefTheraFernMeta = BuildParagraphBefTheraFernMeta();

            // BRK 10 sonstige befuunde
            SciphoxParagraphElement paraSonstigeBefunde = BuildParagraphSonstigeBefunde();

            // BRK 11 Treatment Plan == gleich wie DMP_Z
            SciphoxParagraphElement paraTreatmentPlan = BuildParagraphTreatmentPlan();

            // Paragraphs are appended in BRK order 1 to 11, and that is the order they appear in
            // the output. The null checks skip paragraphs that had no parameters, so moving these
            // blocks changes the output sequence.
            if (paraEinschreibung != null)
                body.AddParagraphElement(paraEinschreibung);
            if (paraEinschreibungWegen != null)
                body.AddParagraphElement(paraEinschreibungWegen);
            if (paraAnamnese != null)
                body.AddParagraphElement(paraAnamnese);
            if (paraBefPrimTumors != null)
                body.AddParagraphElement(paraBefPrimTumors);
            if (paraBehandPrimTumors != null)
                body.AddParagraphElement(paraBehandPrimTumors);
            if (paraSeitLetzteDokuAufgetreteEreignisse != null)
                body.AddParagraphElement(paraSeitLetzteDokuAufgetreteEreignisse);
            if (paraBehandFortErkranung != null)
                body.AddParagraphElement(paraBehandFortErkranung);
            if (paraBefTheraLokoRez != null)
                body.AddParagraphElement(paraBefTheraLokoRez);
            if (paraBefTheraFernMeta != null)
                body.AddParagraphElement(paraBefTheraFernMeta);
            if (paraSonstigeBefunde != null)
                body.AddParagraphElement(paraSonstigeBefunde);
            if (paraTreatmentPlan != null)
                body.AddParagraphElement(paraTreatmentPlan);

            return body;
        }

        /// <summary>
        /// BRK 1 Einschreibung
        /// </summary>
        /// <returns></returns>
        protected SciphoxParagraphElement BuildParagraphEinschreibung()
        {
            // First documentations only; a follow-up returns null and no enrolment dates are sent.
            // Reading .Value throws if IsFirstDocumentation is unset.
            if (!_Documentation.IsFirstDocumentation.Value)
                return null;

            // The paragraph is created before any field is checked. The count check at the end
            // decides whether it is returned at all.
            SciphoxParagraphElement paragraph = new SciphoxParagraphElement(Paragraphs.BrkEinschreibung);

            // primpartumor
            SciphoxParameterElement parameter = new SciphoxParameterElement(IsOldInterfaceVersion ? Parameters.BrkEin_ErstmanPrimaerTumor_old : Parameters.BrkEin_ErstmanPrimaerTumor);
            // All four dates follow the same rule. The parameter is built up front with the old or
            // new code, but it is added only when the matching ...Str text is non-empty. The value
            // written comes from the parsed ...PD.DateTime, not from the text.
            if (!string.IsNullOrEmpty(_Documentation.Ein_ErstmanPrimaerTumorStr))
            {
                // ConvertToDateString is inherited and formats the date for the Date result type.
                // The third constructor argument carries a unit elsewhere ("cm", "kg") and is null
                // for dates.
                SciphoxResultElement result = new SciphoxResultElement(ResultValueType.Date, ConvertToDateString(_Documentation.Ein_ErstmanPrimaerTumorPD.DateTime), null);
                parameter.AddResultElement(result);

                paragraph.AddParameterElement(parameter);
            }

            // manifest kolat bk
            parameter = new SciphoxParameterElement(IsOldInterfaceVersion ? Parameters.BrkEin_ManifestKolatBrustkrebs_old : Parameters.BrkEin_ManifestKolatBrustkrebs);
            if (!string.IsNullOrEmpty(_Documentation.Ein_ManifestKolatBrustkrebsStr))
            {
                SciphoxResultElement result = new SciphoxResultElement(ResultValueType.Date, ConvertToDateString(_Documentation.Ein_ManifestKolatBrustkrebsPD.DateTime), null);
                parameter.AddResultElement(result);

                paragraph.AddParameterElement(parameter);
            }

            // lokoregionaeres rezidiv
            parameter = new SciphoxParameterElement(IsOldInterfaceVersion ? Parameters.BrkEin_LokoregionaeresRezidiv_old : Parameters.BrkEin_LokoregionaeresRezidiv);
            if (!string.IsNullOrEmpty(_Documentation.Ein_LokoregionaeresRezidivStr))
            {
                SciphoxResultElement result = new SciphoxResultElement(ResultValueType.Date, ConvertToDateString(_Documentation.Ein_LokoregionaeresRezidivPD.DateTime), null);
                parameter.AddResultElement(result);

                paragraph.AddParameterElement(parameter);
            }

            // fernmetastasen erst gesichert
            parameter = new SciphoxParameterElement(IsOldInterfaceVersion ? Parameters.BrkEin_FernmetastErstGesichert_old : Parameters.BrkEin_FernmetastErstGesichert);
            if (!string.IsNullOrEmpty(_Documentation.Ein_FernmetastErstGesichertStr))
            {
                SciphoxResultElement result = new SciphoxResultElement(ResultValueType.Date, ConvertToDateString(_Documentation.Ein_FernmetastErstGesichertPD.DateTime), null);
                parameter.AddResultElement(result);

                paragraph.AddParameterElement(parameter);
            }

            // Null when all four strings were empty, so BuildBody omits the enrolment paragraph
            // instead of emitting an empty element.
            if (paragraph.Elements.Count > 0)
                return paragraph;

            return null;
        }

        /// <summary>
        /// BRK 2 Einschreibung wegen
        /// </summary>
        /// <returns></returns>
        protected SciphoxParagraphElement BuildParagraphEinschreibungWegen()
        {
            // Mirror image of BRK 1: only follow-up documentations reach the code below, and first
            // documentations return null.
            if (_Documentation.IsFirstDocumentation.Value)
                return null;

            SciphoxParagraphElement paragraph = new SciphoxParagraphElement(Paragraphs.BrkEinschreibungWegen);

            // einschreibung wegen lampe
            SciphoxParameterElement parameter = null;
            // If EEW_EinschreibungWegen is unset, no parameter is created, the paragraph stays
            // empty and null is returned.
            if (_Documentation.EEW_EinschreibungWegen != null)
            {
                parameter = new SciphoxParameterElement(Parameters.BrkEEW_EinschreibungWegen);
                // Each of the four known reasons maps to one result code. The switch has no
                // default, so any other enum value leaves the parameter empty, and the count check
                // below keeps it out. At most one result is ever added here.
                switch (_Documentation.EEW_EinschreibungWegen.Value)
                {
                    case DmpBK_EEW_EinschreibungWegen.Primärtumors:
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkEEW_EinschreibungWegen_Primaertumor));
                        break;
                    case DmpBK_EEW_EinschreibungWegen.KontralateralenBrustkrebses:
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkEEW_EinschreibungWegen_KontralatBrustkrebs));
                        break;
                    case DmpBK_EEW_EinschreibungWegen.LokoregionaerenRezidivs:
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkEEW_EinschreibungWegen_Lokorezidiv));
                        break;
                    case DmpBK_EEW_EinschreibungWegen.Fernmetastasen:
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkEEW_EinschreibungWegen_Fernmetastasen));
                        break;
                }

                if (parameter.Elements.Count > 0)
                    paragraph.AddParameterElement(parameter);
            }

            if (paragraph.Elements.Count > 0)
                return paragraph;

            return null;
        }

        /// <summary>
        /// Brk 3 Anamnese
        /// </summary>
        /// <returns></returns>
        protected SciphoxParagraphElement BuildParagraphAnamnese()
        {
            // First documentations only. Follow-ups carry no anamnesis paragraph.
            if (!_Documentation.IsFirstDocumentation.Value)
                return null;

            SciphoxParagraphElement paragraph = new SciphoxParagraphElement(Paragraphs.BrkAnamnese);

            SciphoxParameterElement parameter = null;

            // Affected side and current operative status exist only in the old code list. Newer
            // documentations skip both blocks and go straight to the operative-therapy parameter,
            // even when those fields are filled.
            if (IsOldInterfaceVersion)
            {
                // betroffene brust
                if (_Documentation.Ana_BetroffeneBrust != null)
                {
                    parameter = new SciphoxParameterElement(Parameters.BrkAna_BetroffeneBrust);
                    // Links, Rechts and Beidseits are checked independently. A record with several
                    // of them true therefore produces several results under one parameter, in the
                    // order left, right, both.
                    if (_Documentation.Ana_BetroffeneBrust.Links.IsTrue())
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkAna_BetroffeneBrust_Links));
                    }

                    if (_Documentation.Ana_BetroffeneBrust.Rechts.IsTrue())
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkAna_BetroffeneBrust_Rechts));
                    }

                    if (_Documentation.Ana_BetroffeneBrust.Beidseits.IsTrue())
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkAna_BetroffeneBrust_Beidseit));
                    }

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }

                // akt behandlungsstatus op vorgehen alt
                if (_Documentation.Ana_AktBehandStatusOpVorgehen != null)
                {
                    parameter = new SciphoxParameterElement(Parameters.BrkAna_AktBehandStatusOpVorgehen);
                    // Exactly one of the three status results is added, or none for any other enum
                    // value, in which case the parameter is dropped.
                    switch (_Documentation.Ana_AktBehandStatusOpVorgehen.Value)
                    {
                        case DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant:
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkAna_AktBehandStatusOpVorgehen_OPGeplant));
                            break;
                        case DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant:
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkAna_AktBehandStatusOpVorgehen_OPNichtGeplant));
                            break;
                        case DmpBK_Ana_AktBehandStatusOpVorgehen.Postoperativ:
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkAna_AktBehandStatusOpVorgehen_Postoperativ));
                            break;
                    }

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }
            }

            // op therapie
            if (_Documentation.Ana_ArtOperativeTherapie != null)
            {
                // One input, two parameter codes: the old interface uses the 'Art' code, the newer
                // one the plain operative-therapy code. Each of the seven flags below adds its own
                // result. Example: BET and SentinelLymphknotenBiopsie both true yields two
                // results, BET first.
                parameter = new SciphoxParameterElement(IsOldInterfaceVersion ? Parameters.BrkAna_ArtOperativeTherapie : Parameters.BrkAna_OperativeTherapie);

                if (_Documentation.Ana_ArtOperativeTherapie.BET.IsTrue())
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkAna_ArtOperativeTherapie_BET));
                }

                if (_Documentation.Ana_ArtOperativeTherapie.Mastektomie.IsTrue())
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkAna_ArtOperativeTherapie_Mastektomie));
                }

                if (_Documentation.Ana_ArtOperativeTherapie.SentinelLymphknotenBiopsie.IsTrue())
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkAna_ArtOperativeTherapie_SentLymphkBiopsie));
                }

                if (_Documentation.Ana_ArtOperativeTherapie.AxillaereLymphonodektomie.IsTrue())
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkAna_ArtOperativeTherapie_AxilLymphonodektomie));
                }

                if (_Documentation.Ana_ArtOperativeTherapie.AnderesVorgehen.IsTrue())
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkAna_ArtOperativeTherapie_AnderesVorgehen));
                }

                if (_Documentation.Ana_ArtOperativeTherapie.KeineOP.IsTrue())
                {
                    // KeineOP is the one flag whose result code depends on the interface. The old
                    // interface sends the dedicated KeineOP result; the newer one reuses the 'OP
                    // nicht geplant' result of the status question.
                    parameter.AddResultElement(new SciphoxResultElement(IsOldInterfaceVersion ? Results.BrkAna_ArtOperativeTherapie_KeineOP : Results.BrkAna_AktBehandStatusOpVorgehen_OPNichtGeplant));
                }

                if (_Documentation.Ana_ArtOperativeTherapie.OPGeplant.IsTrue())
                {
                    // OPGeplant has no old/new split. It always uses the status question's 'OP
                    // geplant' result code.
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkAna_AktBehandStatusOpVorgehen_OPGeplant));
                }

                if (parameter.Elements.Count > 0)
                    paragraph.AddParameterElement(parameter);
            }

            if (paragraph.Elements.Count > 0)
                return paragraph;

            return null;
        }

        /// <summary>
        /// Brk 4 Befunde Primärtumor
        /// </summary>
        /// <returns></returns>
        protected SciphoxParagraphElement BuildParagraphBefPrimTumors()
        {
            // First documentations only; follow-ups return null before any field is read.
            if (!_Documentation.IsFirstDocumentation.Value)
                return null;

            SciphoxParagraphElement paragraph = new SciphoxParagraphElement(Paragraphs.BrkBefPrimTumors);

            SciphoxParameterElement parameter = null;

            // The first parameter depends entirely on the interface. The old one reports
            // pre-neoadjuvant therapy as yes/no, the new one the TNM basis (p, c or yp) of the
            // staging. Neither is sent under the other version.
            if (IsOldInterfaceVersion)
            {
                // praeneotherapie
                if (_Documentation.BSP_PraeNeoTherapie != null)
                {
                    parameter = new SciphoxParameterElement(Parameters.BrkBSP_PraeNeoTherapie);
                    // Both comparisons read .Value on a non-null BSP_PraeNeoTherapie, so exactly
                    // one of Yes or No is added.
                    if (_Documentation.BSP_PraeNeoTherapie.Value == true) // Ja
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.Yes));
                    }

                    if (_Documentation.BSP_PraeNeoTherapie.Value == false) // Nein
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.No));
                    }

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }
            }
            else
            {
                // tnm klassifikation
                if (_Documentation.BSP_TNMClassification != null)
                {
                    parameter = new SciphoxParameterElement(Parameters.BrkBSP_TNMClassification);
                    // PathologischPostOp maps to p, Klinisch to c and
                    // PathologischPostOpNeoAdjTherapie to yp. Any other value adds nothing and the
                    // parameter is dropped.
                    if (_Documentation.BSP_TNMClassification.Value == DmpBK_BSP_TNMCLassification.PathologischPostOp)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_TNM_p));
                    }
                    else if (_Documentation.BSP_TNMClassification.Value == DmpBK_BSP_TNMCLassification.Klinisch)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_TNM_c));
                    }
                    else if (_Documentation.BSP_TNMClassification.Value == DmpBK_BSP_TNMCLassification.PathologischPostOpNeoAdjTherapie)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_TNM_yp));
                    }

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }
            }

            // pt
            if (_Documentation.BSP_pT != null)
            {
                // Each T category is a separate flag read through .Value. Once BSP_pT is set,
                // every flag that is read must hold a value, or InvalidOperationException is
                // thrown. Several true flags give several results, in the order Tis, 0, 1, 2, 3,
                // 4, X.
                parameter = new SciphoxParameterElement(IsOldInterfaceVersion ? Parameters.BrkBSP_pT_old : Parameters.BrkBSP_pT);
                if (_Documentation.BSP_pT.Tis.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_pT_Tis));
                }

                if (_Documentation.BSP_pT.Null.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_pT_0));
                }

                if (_Documentation.BSP_pT.Eins.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_pT_1));
                }

                if (_Documentation.BSP_pT.Zwei.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_pT_2));
                }

                if (_Documentation.BSP_pT.Drei.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_pT_3));
                }

                if (_Documentation.BSP_pT.Vier.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_pT_4));
                }

                if (_Documentation.BSP_pT.x.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_pT_X));
                }

                // KeineOP belongs to the old code list only. Under the new interface a true
                // KeineOP is not sent, and if it was the only true flag, the pT parameter is
                // omitted.
                if (IsOldInterfaceVersion)
                {
                    if (_Documentation.BSP_pT.KeineOP.Value == true)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_pT_KeineOP));
                    }
                }

                if (parameter.Elements.Count > 0)
                    paragraph.AddParameterElement(parameter);
            }

            // pn
            if (_Documentation.BSP_pN != null)
            {
                // Same pattern as pT: the flags must hold values, results follow the order 0, 1,
                // 2, 3, X, and the old interface adds one extra result when KeineOP is true.
                parameter = new SciphoxParameterElement(IsOldInterfaceVersion ? Parameters.BrkBSP_pN_old : Parameters.BrkBSP_pN);
                if (_Documentation.BSP_pN.Null.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_pN_0));
                }

                if (_Documentation.BSP_pN.Eins.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_pN_1));
                }

                if (_Documentation.BSP_pN.Zwei.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_pN_2));
                }

                if (_Documentation.BSP_pN.Drei.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_pN_3));
                }

                if (_Documentation.BSP_pN.X.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_pN_X));
                }

                if (IsOldInterfaceVersion)
                {
                    if (_Documentation.BSP_pN.KeineOP.Value == true)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_pT_KeineOP));
                    }
                }

                if (parameter.Elements.Count > 0)
                    paragraph.AddParameterElement(parameter);
            }

            // pm
            if (_Documentation.BSP_M != null)
            {
                // M status uses one parameter code for both interfaces. Null maps to M0 and Eins
                // to M1. X is sent only under the old interface, so a new-interface record with X
                // yields no M parameter.
                parameter = new SciphoxParameterElement(Parameters.BrkBSP_M);
                if(_Documentation.BSP_M.Value == DmpBK_BSP_M.Null) // Nicht Vorhanden
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_M_0));
                    
                }
                else if (_Documentation.BSP_M.Value == DmpBK_BSP_M.Eins) // Vorhanden
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_M_1));
                }
                else if (IsOldInterfaceVersion)
                {
                    if (_Documentation.BSP_M.Value == DmpBK_BSP_M.X) // X
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_M_X));
                    }
                }

                if (parameter.Elements.Count > 0)
                    paragraph.AddParameterElement(parameter);
            }

            // Grading and resection status belong to the old code list only. Newer documentations
            // send neither, even when the fields are set.
            if (IsOldInterfaceVersion)
            {
                // grading
                if (_Documentation.BSP_Grading != null)
                {
                    parameter = new SciphoxParameterElement(Parameters.BrkBSP_Grading);
                    // An if/else chain over one enum, so at most one grade result is added: 1, 2,
                    // 3 or Unbekannt.
                    if (_Documentation.BSP_Grading.Value == DmpBK_BSP_Grading.Eins) // 1
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_Grading_1));
                    }
                    else if (_Documentation.BSP_Grading.Value == DmpBK_BSP_Grading.Zwei) // 2
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_Grading_2));
                    }
                    else if (_Documentation.BSP_Grading.Value == DmpBK_BSP_Grading.Drei) // 3
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_Grading_3));
                    }
                    else if (_Documentation.BSP_Grading.Value == DmpBK_BSP_Grading.Unbekannt) // Unbekannt
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_Grading_Unbekannt));
                    }

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }

                // resektionsstatus
                if (_Documentation.BSP_Resektionsstatus != null)
                {
                    parameter = new SciphoxParameterElement(Parameters.BrkBSP_Resektionsstatus);
                    // R0, R1, R2, Unbekannt and KeineOP are independent flags, each read through
                    // .Value. Each true one adds its own result in that order.
                    if (_Documentation.BSP_Resektionsstatus.R0.Value == true)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_Resektionsstatus_R0));
                    }

                    if (_Documentation.BSP_Resektionsstatus.R1.Value == true)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_Resektionsstatus_R1));
                    }

                    if (_Documentation.BSP_Resektionsstatus.R2.Value == true)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_Resektionsstatus_R2));
                    }

                    if (_Documentation.BSP_Resektionsstatus.Unbekannt.Value == true)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_Resektionsstatus_Unbekannt));
                    }

                    if (_Documentation.BSP_Resektionsstatus.KeineOP.Value == true)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_Resektionsstatus_KeineOP));
                    }

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }
            }

            // immunhist hormonstatus
            if (_Documentation.BSP_ImmunhistHormonstatus != null)
            {
                // Hormone receptor status is sent in both versions, under different parameter
                // codes but with the same three result codes. The three ifs compare a single enum
                // value, so at most one of them matches.
                parameter = new SciphoxParameterElement(IsOldInterfaceVersion ? Parameters.BrkBSP_ImmunhistHormonstatus : Parameters.BrkBSP_Hormonrezeptorstatus);
                if (_Documentation.BSP_ImmunhistHormonstatus.Value == DmpBK_BSP_ImmunhistHormonstatus.Positiv) // Positiv
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_ImmunhistHormonstatus_Positiv));
                }
                
                if (_Documentation.BSP_ImmunhistHormonstatus.Value == DmpBK_BSP_ImmunhistHormonstatus.Negativ) // Negativ
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_ImmunhistHormonstatus_Negativ));
                }
                
                if (_Documentation.BSP_ImmunhistHormonstatus.Value == DmpBK_BSP_ImmunhistHormonstatus.Unbekannt) // Unbekannt
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_ImmunhistHormonstatus_Unbekannt));
                }

                if (parameter.Elements.Count > 0)
                    paragraph.AddParameterElement(parameter);
            }

            // immunhist her2 neu
            if (IsOldInterfaceVersion)
            {
                // HER2 status, like grading, is emitted only for old-interface documentations.
                if (_Documentation.BSP_Her2NeuStatus != null)
                {
                    parameter = new SciphoxParameterElement(Parameters.BrkBSP_Her2NeuStatus);
                    if (_Documentation.BSP_Her2NeuStatus.Value == DmpBK_BSP_Her2NeuStatus.Positiv) // Positiv
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_Her2NeuStatus_Positiv));
                    }
                
                    if (_Documentation.BSP_Her2NeuStatus.Value == DmpBK_BSP_Her2NeuStatus.Negativ) // Negativ
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_Her2NeuStatus_Negativ));
                    }
                
                    if (_Documentation.BSP_Her2NeuStatus.Value == DmpBK_BSP_Her2NeuStatus.Unbekannt) // Unbekannt
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBSP_Her2NeuStatus_Unbekannt));
                    }

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }
            }

            if (paragraph.Elements.Count > 0)
                return paragraph;

            return null;
        }

        /// <summary>
        /// Brk 5 Behandlung Primärtumor ohne Ergebnis
        /// </summary>
        /// <returns></returns>
        protected SciphoxParagraphElement BuildParagraphBehandPrimTumors()
        {

            // Unlike most builders, this one has no first/follow-up gate. Both kinds get this
            // paragraph, under different paragraph codes chosen here before any parameter is
            // built.
            SciphoxParagraphElement paragraph;
            if (_Documentation.IsFirstDocumentation.Value)
                paragraph = new SciphoxParagraphElement(Paragraphs.BrkBehandPrimTumors);
            else
                paragraph = new SciphoxParagraphElement(Paragraphs.BrkBehandStatusTheraPrimaertumor);

            // The old interface reports four therapies (radiation, chemotherapy, endocrine,
            // trastuzumab), each with one of five statuses. The new interface replaces all four
            // with endocrine therapy details, side effects, continuation and a DXA finding.
            if (IsOldInterfaceVersion)
            {
                SciphoxParameterElement parameter = null;

                // primpartumor
                if (_Documentation.BPK_Strahlentherapie != null)
                {
                    parameter = new SciphoxParameterElement(Parameters.BrkBPK_Strahlentherapie);
                    // Each status check is an if/else chain, so each therapy contributes at most
                    // one result. The three blocks that follow repeat this structure with their
                    // own enum and codes.
                    if (_Documentation.BPK_Strahlentherapie.Value == DmpBK_BPK_Strahlentherapie.Geplant) // Geplant
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_Strahlentherapie_Geplant));
                    }
                    else if (_Documentation.BPK_Strahlentherapie.Value == DmpBK_BPK_Strahlentherapie.Andauernd) // Andauernd
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_Strahlentherapie_Andauernd));
                    }
                    else if (_Documentation.BPK_Strahlentherapie.Value == DmpBK_BPK_Strahlentherapie.RegulaerAbgeschlossen) // RegulaerAbgeschlossen
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_Strahlentherapie_RegulaerAbgeschlossen));
                    }
                    else if (_Documentation.BPK_Strahlentherapie.Value == DmpBK_BPK_Strahlentherapie.VorzeitigBeendet) // VorzeitigBeendet
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_Strahlentherapie_VorzeitigBeendet));
                    }
                    else if (_Documentation.BPK_Strahlentherapie.Value == DmpBK_BPK_Strahlentherapie.Keine) // Keine
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_Strahlentherapie_Keine));
                    }

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }

                // chemotherapie
                if (_Documentation.BPK_Chemotherapie != null)
                {
                    parameter = new SciphoxParameterElement(Parameters.BrkBPK_Chemotherapie);
                    if (_Documentation.BPK_Chemotherapie.Value == DmpBK_BPK_Chemotherapie.Geplant) // Geplant
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_Chemotherapie_Geplant));
                    }
                    else if (_Documentation.BPK_Chemotherapie.Value == DmpBK_BPK_Chemotherapie.Andauernd) // Andauernd
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_Chemotherapie_Andauernd));
                    }
                    else if (_Documentation.BPK_Chemotherapie.Value == DmpBK_BPK_Chemotherapie.RegulaerAbgeschlossen) // RegulaerAbgeschlossen
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_Chemotherapie_RegulaerAbgeschlossen));
                    }
                    else if (_Documentation.BPK_Chemotherapie.Value == DmpBK_BPK_Chemotherapie.VorzeitigBeendet) // VorzeitigBeendet
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_Chemotherapie_VorzeitigBeendet));
                    }
                    else if (_Documentation.BPK_Chemotherapie.Value == DmpBK_BPK_Chemotherapie.Keine) // Keine
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_Chemotherapie_Keine));
                    }

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }

                // endokrine therapie
                if (_Documentation.BPK_EndokrineTherapie != null)
                {
                    parameter = new SciphoxParameterElement(Parameters.BrkBPK_EndokrineTherapie);
                    if (_Documentation.BPK_EndokrineTherapie.Value == DmpBK_BPK_EndokrineTherapie.Geplant) // Geplant
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_EndokrineTherapie_Geplant));
                    }
                    else if (_Documentation.BPK_EndokrineTherapie.Value == DmpBK_BPK_EndokrineTherapie.Andauernd) // Andauernd
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_EndokrineTherapie_Andauernd));
                    }
                    else if (_Documentation.BPK_EndokrineTherapie.Value == DmpBK_BPK_EndokrineTherapie.RegulaerAbgeschlossen) // RegulaerAbgeschlossen
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_EndokrineTherapie_RegulaerAbgeschlossen));
                    }
                    else if (_Documentation.BPK_EndokrineTherapie.Value == DmpBK_BPK_EndokrineTherapie.VorzeitigBeendet) // VorzeitigBeendet
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_EndokrineTherapie_VorzeitigBeendet));
                    }
                    else if (_Documentation.BPK_EndokrineTherapie.Value == DmpBK_BPK_EndokrineTherapie.Keine) // Keine
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_EndokrineTherapie_Keine));
                    }

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }

                // anti trastuzumab
                if (_Documentation.BPK_AntikTrastuzumab != null)
                {
                    parameter = new SciphoxParameterElement(Parameters.BrkBPK_AntikTrastuzumab);
                    if (_Documentation.BPK_AntikTrastuzumab.Value == DmpBK_BPK_AntikTrastuzumab.Geplant) // Geplant
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_AntikTrastuzumab_Geplant));
                    }
                    else if (_Documentation.BPK_AntikTrastuzumab.Value == DmpBK_BPK_AntikTrastuzumab.Andauernd) // Andauernd
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_AntikTrastuzumab_Andauernd));
                    }
                    else if (_Documentation.BPK_AntikTrastuzumab.Value == DmpBK_BPK_AntikTrastuzumab.RegulaerAbgeschlossen) // RegulaerAbgeschlossen
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_AntikTrastuzumab_RegulaerAbgeschlossen));
                    }
                    else if (_Documentation.BPK_AntikTrastuzumab.Value == DmpBK_BPK_AntikTrastuzumab.VorzeitigBeendet) // VorzeitigBeendet
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_AntikTrastuzumab_VorzeitigBeendet));
                    }
                    else if (_Documentation.BPK_AntikTrastuzumab.Value == DmpBK_BPK_AntikTrastuzumab.Keine) // Keine
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_AntikTrastuzumab_Keine));
                    }

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }
            }
            else 
            {
                // aktuelle adjuvante endokrine therapie
                if (_Documentation.BPK_AktAdjEndokrineTherapie != null && (_Documentation.BPK_AktAdjEndokrineTherapie.Value.HasFlag(DmpBK_BPK_AktAdjEndokrineTherapie.Keine) || _Documentation.BPK_AktAdjEndokrineTherapie.Value.HasFlag(DmpBK_BPK_AktAdjEndokrineTherapie.Andere) || _Documentation.BPK_AktAdjEndokrineTherapie.Value.HasFlag(DmpBK_BPK_AktAdjEndokrineTherapie.Aromataseinhibitoren) || _Documentation.BPK_AktAdjEndokrineTherapie.Value.HasFlag(DmpBK_BPK_AktAdjEndokrineTherapie.Tamoxifen) || _Documentation.BPK_AktAdjEndokrineTherapie.Value.HasFlag(DmpBK_BPK_AktAdjEndokrineTherapie.EndokrineTherapieGeplant)))
                {
                    // The enclosing condition admits the value only when it is set and one of the
                    // five known flags tests true through HasFlag. Each set flag then adds its own
                    // result, in the order Aromataseinhibitoren, Tamoxifen, Andere, Keine,
                    // Geplant. Example: Tamoxifen combined with EndokrineTherapieGeplant gives two
                    // results, Tamoxifen first.
                    SciphoxParameterElement parameter = new SciphoxParameterElement(Parameters.BrkBPK_AktAdjEndokrineTherapie);
                    if (_Documentation.BPK_AktAdjEndokrineTherapie.Value.HasFlag(DmpBK_BPK_AktAdjEndokrineTherapie.Aromataseinhibitoren))
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_Aromataseinhibitoren));
                    }
                    if (_Documentation.BPK_AktAdjEndokrineTherapie.Value.HasFlag(DmpBK_BPK_AktAdjEndokrineTherapie.Tamoxifen))
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_Tamoxifen));
                    }
                    if (_Documentation.BPK_AktAdjEndokrineTherapie.Value.HasFlag(DmpBK_BPK_AktAdjEndokrineTherapie.Andere))
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_Andere));
                    }
                    if (_Documentation.BPK_AktAdjEndokrineTherapie.Value.HasFlag(DmpBK_BPK_AktAdjEndokrineTherapie.Keine))
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_Keine));
                    }
                    if (_Documentation.BPK_AktAdjEndokrineTherapie.Value.HasFlag(DmpBK_BPK_AktAdjEndokrineTherapie.EndokrineTherapieGeplant))
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_EndokrineTherapieGeplant));
                    }

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }

                // nebenwirkungen aktuelle adjuvante endokrine therapie
                if (_Documentation.BPK_NebenwAktAdjEndokrineTherapie != null)
                {
                    SciphoxParameterElement parameter = new SciphoxParameterElement(Parameters.BrkBPK_NebenwAktAdjEndokrineTherapie);
                    // Side effects of the current endocrine therapy. Nein reuses the generic No
                    // result, the other four values have their own codes, and any unlisted value
                    // adds nothing.
                    switch (_Documentation.BPK_NebenwAktAdjEndokrineTherapie.Value)
                    {
                        case DmpBK_BPK_NebenwAktAdjEndokrineTherapie.Nein:
                            parameter.AddResultElement(new SciphoxResultElement(Results.No));
                            break;
                        case DmpBK_BPK_NebenwAktAdjEndokrineTherapie.NichtBelastend:
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_NichtBelastend));
                            break;
                        case DmpBK_BPK_NebenwAktAdjEndokrineTherapie.MaessigBelastend:
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_MaessigBelastend));
                            break;
                        case DmpBK_BPK_NebenwAktAdjEndokrineTherapie.StarkBelastend:
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_StarkBelastend));
                            break;
                        case DmpBK_BPK_NebenwAktAdjEndokrineTherapie.NichtErfragt:
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_NichtErfragt));
                            break;
                    }
                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }

                // fortführung adjuvante endokrine therapie
                if (_Documentation.BPK_FortfAdjEndokrineTherapie != null)
                {
                    // The input field is the same for both kinds of documentation, but the
                    // parameter code differs: first documentations use the plain code, follow-ups
                    // the _FD code.
                    SciphoxParameterElement parameter = new SciphoxParameterElement(_Documentation.IsFirstDocumentation.Value ? Parameters.BrkBPK_FortfAdjEndokrineTherapie : Parameters.BrkBPK_FortfAdjEndokrineTherapie_FD);
                    switch (_Documentation.BPK_FortfAdjEndokrineTherapie.Value)
                    {
                        case DmpBK_BPK_FortfAdjEndokrineTherapie.AbbruchVor5Jahren:
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_AbbruchVor5Jahren));
                            break;
                        case DmpBK_BPK_FortfAdjEndokrineTherapie.AbschlussNach5Jahren:
                            // Two of the five answers switch result code on
                            // DmpUtilities.IsDocumentationPreQ42024: the ...Legacy result when it
                            // returns true, the current one otherwise. AbbruchVor5Jahren,
                            // AndauerndUnter5Jahren and KeineEndokrineTherapie each have a single
                            // code.
                            if (DmpUtilities.IsDocumentationPreQ42024(_Documentation))
                                parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_AbschlussNach5JahrenLegacy));
                            else
                                parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_AbschlussNach5Jahren));
                            break;
                        case DmpBK_BPK_FortfAdjEndokrineTherapie.AndauerndUnter5Jahren:
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_AndauerndUnter5Jahren));
                            break;
                        case DmpBK_BPK_FortfAdjEndokrineTherapie.AndauerndUeber5Jahre:
                            if (DmpUtilities.IsDocumentationPreQ42024(_Documentation))
                                parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_AndauerndUeber5JahreLegacy));
                            else
                                parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_AndauerndUeber5Jahre));
                            break;
                        case DmpBK_BPK_FortfAdjEndokrineTherapie.KeineEndokrineTherapie:
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBPK_KeineEndokrineTherapie));
                            break;
                    }
                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }

                // dxa befund
                if (_Documentation.BPK_DXABefund != null)
                {
                    SciphoxParameterElement parameter = new SciphoxParameterElement(Parameters.BrkBPK_DXABefund);
                    // The DXA finding maps onto the shared Conspicuous, Inconspicuous and Unknown
                    // results rather than BRK-specific codes.
                    switch (_Documentation.BPK_DXABefund.Value)
                    {
                        case DmpBK_BPK_DXABefund.Auffaellig:
                            parameter.AddResultElement(new SciphoxResultElement(Results.Conspicuous));
                            break;
                        case DmpBK_BPK_DXABefund.Unauffaellig:
                            parameter.AddResultElement(new SciphoxResultElement(Results.Inconspicuous));
                            break;
                        case DmpBK_BPK_DXABefund.Unbekannt:
                            parameter.AddResultElement(new SciphoxResultElement(Results.Unknown));
                            break;

                    }
                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }
            }
            
            // Null when no field of the active interface produced a result. For example, an
            // old-interface record with all four therapy fields unset yields null, and BuildBody
            // skips BRK 5.
            if (paragraph.Elements.Count > 0)
                return paragraph;

            return null;
        }

        /// <summary>
        /// BRK 6 In der letzten DMPKD aufgetretene relevante Ereignisse
        /// </summary>
        /// <returns></returns>
        protected SciphoxParagraphElement BuildParagraphSeitLetzteDokuAufgetreteEreignisse()
        {
            // Follow-up documentations only; first documentations return null.
            if (_Documentation.IsFirstDocumentation.Value)
                return null;

            // Read once into a local, because the many ternaries below would otherwise each call
            // DmpUtilities again.
            bool isOldInterfaceVersion = this.IsOldInterfaceVersion;
            // Paragraph code selection. An old-interface record gets the _Old code. A newer record
            // gets the plain code when IsDocumentationPreQ42024 returns true, and the _Old code
            // when it returns false.
            string target = isOldInterfaceVersion ? 
                Paragraphs.BrkSeitLetzteDokuAufgetreteEreignisse_Old : 
                DmpUtilities.IsDocumentationPreQ42024(_Documentation) ? 
                    Paragraphs.BrkSeitLetzteDokuAufgetreteEreignisse : 
                    Paragraphs.BrkSeitLetzteDokuAufgetreteEreignisse_Old;

            // pargraph
            SciphoxParagraphElement paragraph = new SciphoxParagraphElement(target);

            SciphoxParameterElement parameter = null;

            // lokorezidiv
            if (_Documentation.LDE_ManiLokoRez != null)
            {
                // parameter
                parameter = new SciphoxParameterElement(isOldInterfaceVersion ? Parameters.BrkLDE_ManiLokoRez_Old : Parameters.BrkLDE_ManiLokoRez);
                
                // output
                if (_Documentation.LDE_ManiLokoRez.Nein == true)
                {
                    // none
                    parameter.AddResultElement(new SciphoxResultElement(Results.No));
                }
                else
                {
                    // Nein true sends No. Nein false sends the date, and Datum.Value throws if no
                    // date was entered. When Nein is neither true nor false, nothing is added and
                    // the parameter is dropped.
                    if (_Documentation.LDE_ManiLokoRez.Nein == false)
                    {
                        // date
                        SciphoxResultElement result = new SciphoxResultElement(ResultValueType.Date, ConvertToDateString(_Documentation.LDE_ManiLokoRez.Datum.Value), null);
                        parameter.AddResultElement(result);
                    }
                }

                // add result to paragraph
                if (parameter.Elements.Count > 0)
                    paragraph.AddParameterElement(parameter);
            }

            // manifestation kontralaterales bk
            if (_Documentation.LDE_ManiKontraBrk != null)
            {
                // parameter
                parameter = new SciphoxParameterElement(isOldInterfaceVersion ? Parameters.BrkLDE_ManiKontraBrk_Old : Parameters.BrkLDE_ManiKontraBrk);
                
                // output
                if (_Documentation.LDE_ManiKontraBrk.Nein == true)
                {
                    // none
                    parameter.AddResultElement(new SciphoxResultElement(Results.No));
                }
                else
                {
                    // The same three-way rule as the local recurrence above, applied to a
                    // contralateral carcinoma.
                    if (_Documentation.LDE_ManiKontraBrk.Nein == false)
                    {
                        // date
                        SciphoxResultElement result = new SciphoxResultElement(ResultValueType.Date, ConvertToDateString(_Documentation.LDE_ManiKontraBrk.Datum.Value), null);
                        parameter.AddResultElement(result);
                    }
                }

                // add result to paragraph
                if (parameter.Elements.Count > 0)
                    paragraph.AddParameterElement(parameter);
            }

            // fernmetastasen
            if (_Documentation.LDE_ManiFernMeta != null)
            {
                // parameter
                parameter = new SciphoxParameterElement(isOldInterfaceVersion ? Parameters.BrkLDE_ManiFernMeta_Old : Parameters.BrkLDE_ManiFernMeta);
                
                // output
                if (_Documentation.LDE_ManiFernMeta.Nein == true)
                {
                    // none
                    parameter.AddResultElement(new SciphoxResultElement(Results.No));
                }
                else
                {
                    if (_Documentation.LDE_ManiFernMeta.Nein == false)
                    {
                        // Once Nein is false, each true site adds a result. Leber maps to the old
                        // liver code, or to the visceral result under the new interface. Lunge is
                        // sent only under the old interface, ZNS only under the new one, and
                        // Knochen and Andere under both. Example: new interface with Leber and
                        // Knochen gives the visceral and bone results.
                        if (_Documentation.LDE_ManiFernMeta.Leber == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(isOldInterfaceVersion ? Results.BrkLDE_ManiFernMeta_Leber : Results.BrkBTF_Lokalisation_viszeral));
                        }
                        if (isOldInterfaceVersion)
                        {
                            if (_Documentation.LDE_ManiFernMeta.Lunge == true)
                            {
                                parameter.AddResultElement(new SciphoxResultElement(Results.BrkLDE_ManiFernMeta_Lunge));
                            }
                        }
                        if (!isOldInterfaceVersion) // NEU
                        {
                            if (_Documentation.LDE_ManiFernMeta.ZNS == true)
                            {
                                parameter.AddResultElement(new SciphoxResultElement(Results.BrkLDE_ManiFernMeta_ZNS));
                            }
                        }
                        
                        if (_Documentation.LDE_ManiFernMeta.Knochen == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkLDE_ManiFernMeta_Knochen));
                        }
                        if (_Documentation.LDE_ManiFernMeta.Andere == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkLDE_ManiFernMeta_Andere));
                        }
                        // Unlike the two parameters above, the date is optional here and comes
                        // after the site results. The parameter may therefore carry sites without
                        // a date, or only a date.
                        if (_Documentation.LDE_ManiFernMeta.Datum != null)
                        {
                            // date
                            SciphoxResultElement result = new SciphoxResultElement(ResultValueType.Date, ConvertToDateString(_Documentation.LDE_ManiFernMeta.Datum.Value), null);
                            parameter.AddResultElement(result);
                        }
                    }
                }

                // add result to paragraph
                if (parameter.Elements.Count > 0)
                    paragraph.AddParameterElement(parameter);
            }

            // bioptische sicherung bei viszeralmetas
            if(!isOldInterfaceVersion)
            {
                // Biopsy confirmation of visceral metastases exists only in the new interface. Ja,
                // Nein and Geplant map to Yes, No and the lower-case planned result.
                if (_Documentation.LDE_BioptischeSicherungViszMet != null)
                {
                    parameter = new SciphoxParameterElement(Parameters.BrkLDE_BioptischeSicherung);
                    switch (_Documentation.LDE_BioptischeSicherungViszMet.Value)
                    {
                        case BioptischeSicherungViszeralerMetastasen.Ja:
                            parameter.AddResultElement(new SciphoxResultElement(Results.Yes));
                            break;
                        case BioptischeSicherungViszeralerMetastasen.Nein:
                            parameter.AddResultElement(new SciphoxResultElement(Results.No));
                            break;
                        case BioptischeSicherungViszeralerMetastasen.Geplant:
                            parameter.AddResultElement(new SciphoxResultElement(Results.PlannedLowerCase));
                            break;
                    }

                    // add result to paragraph
                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }
            }

            // lymphoedem
            if (isOldInterfaceVersion)
            {
                // Lymphoedema is read from the SoB fields that BRK 10 also reads. BRK 6 runs only
                // for follow-ups, and BRK 10 sends these fields only for first documentations, so
                // each value appears in exactly one paragraph. The old interface uses a plain
                // yes/no here.
                if (_Documentation.SoB_LymphoedemVorhanden.HasValue)
                {
                    parameter = new SciphoxParameterElement(Parameters.BrkLDE_Lymphoedem);

                    if (_Documentation.SoB_LymphoedemVorhanden.Value == true)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.Yes));
                    }
                    else if (_Documentation.SoB_LymphoedemVorhanden.Value == false)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.No));
                    }
                    
                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }
            }

            if (!isOldInterfaceVersion)
            {
                if (_Documentation.SoB_SymptomatischesLymphoedem.HasValue)
                {
                    // The new interface uses a three-valued answer: symptomatic with compression,
                    // without compression, or Nein mapped to the generic No.
                    parameter = new SciphoxParameterElement(Parameters.BrkLDE_SymptomatischesLymphoedem);
                    switch (_Documentation.SoB_SymptomatischesLymphoedem.Value)
                    {
                        case SymptomatischesLymphoedem.JaMitKompression:
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkSoB_SymptomatischesLymphoedem_JaMK));
                            break;
                        case SymptomatischesLymphoedem.JaKeineKompression:
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkSoB_SymptomatischesLymphoedem_JaKK));
                            break;
                        case SymptomatischesLymphoedem.Nein:
                            parameter.AddResultElement(new SciphoxResultElement(Results.No));
                            break;
                    }

                    // add result to paragraph
                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }
            }

            // return
            if (paragraph.Elements.Count > 0)
                return paragraph;

            return null;
        }

        /// <summary>
        /// Brk 7 Behandlung bei fortges Erkrankung
        /// </summary>
        /// <returns></returns>
        protected SciphoxParagraphElement BuildParagraphBehandFortErkranung()
        {
            if (_Documentation.IsFirstDocumentation.Value)
                return null;
            
            // Follow-up documentations only, so the paragraph code is fixed and needs no
            // first/follow-up choice.
            SciphoxParagraphElement paragraph = new SciphoxParagraphElement(Paragraphs.BrkBehandFortErkrankung);

            SciphoxParameterElement parameter = null;
            bool oldInterfaceVersion = IsOldInterfaceVersion;

            // alter intervall kram
            if (oldInterfaceVersion)
            {
                // Aktueller Behandlungsstatus beim Lokorezidiv
                if (_Documentation.BFE_AktBehandStatus != null)
                {
                    // Old interface only: the current treatment status of a local recurrence, as
                    // four independent checkboxes. Each is compared with == true, so false or
                    // unset checkboxes add nothing, while several true ones add several results.
                    parameter = new SciphoxParameterElement(Parameters.BrkBFE_AktBehandStatus);
                        if (_Documentation.BFE_AktBehandStatus.Vollremission == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_AktBehandStatus_Vollremission));
                        }

                        if (_Documentation.BFE_AktBehandStatus.Teilremission == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_AktBehandStatus_Teilremission));
                        }

                        if (_Documentation.BFE_AktBehandStatus.NoChange == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_AktBehandStatus_NoChange));
                        }

                        if (_Documentation.BFE_AktBehandStatus.Progress == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_AktBehandStatus_Progress));
                        }

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }

                // Letzte Dokumentation abgeschl. Therapie Lokorezidiv
                if (_Documentation.BFE_LetzteDokuAbgTherLR != null)
                {
                    // Therapies completed since the last documentation for a local recurrence.
                    // There are eight independent checkboxes, and results come in the order they
                    // are checked.
                    parameter = new SciphoxParameterElement(Parameters.BrkBFE_LetzteDokuAbgTherLR);
                        if (_Documentation.BFE_LetzteDokuAbgTherLR.Praeoperativ == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_LetzteDokuAbgTherLR_Praeoperativ));
                        }

                        if (_Documentation.BFE_LetzteDokuAbgTherLR.Exzision == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_LetzteDokuAbgTherLR_Exzision));
                        }

                        if (_Documentation.BFE_LetzteDokuAbgTherLR.Mastektomie == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_LetzteDokuAbgTherLR_Mastektomie));
                        }

                        if (_Documentation.BFE_LetzteDokuAbgTherLR.Strahlentherapie == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_LetzteDokuAbgTherLR_Strahlentherapie));
                        }

                        if (_Documentation.BFE_LetzteDokuAbgTherLR.Chemotherapie == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_LetzteDokuAbgTherLR_Chemotherapie));
                        }

                        if (_Documentation.BFE_LetzteDokuAbgTherLR.EndokrineTherapie == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_LetzteDokuAbgTherLR_EndokrineTherapie));
                        }

                        if (_Documentation.BFE_LetzteDokuAbgTherLR.Andere == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_LetzteDokuAbgTherLR_Andere));
                        }

                        if (_Documentation.BFE_LetzteDokuAbgTherLR.Keine == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_LetzteDokuAbgTherLR_Keine));
                        }

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }
                
                // Letzte Dokumentation abgeschl. Therapie Fernmetas 
                if (_Documentation.BFE_LetzteDokuAbgTherFern != null)
                {
                    // The same pattern for distant metastases, with six checkboxes and its own
                    // result codes.
                    parameter = new SciphoxParameterElement(Parameters.BrkBFE_LetzteDokuAbgTherFern);
                        if (_Documentation.BFE_LetzteDokuAbgTherFern.Operativ == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_LetzteDokuAbgTherFern_Operativ));
                        }

                        if (_Documentation.BFE_LetzteDokuAbgTherFern.Strahlentherapie == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_LetzteDokuAbgTherFern_Strahlentherapie));
                        }

                        if (_Documentation.BFE_LetzteDokuAbgTherFern.Chemotherapie == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_LetzteDokuAbgTherFern_Chemotherapie));
                        }

                        if (_Documentation.BFE_LetzteDokuAbgTherFern.EndokrineTherapie == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_LetzteDokuAbgTherFern_EndokrineTherapie));
                        }

                        if (_Documentation.BFE_LetzteDokuAbgTherFern.Andere == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_LetzteDokuAbgTherFern_Andere));
                        }

                        if (_Documentation.BFE_LetzteDokuAbgTherFern.Keine == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_LetzteDokuAbgTherFern_Keine));
                        }

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }
            }
            
            // Letzte Verabreichung von Bisphosphonaten bei KM/Fernmetastasen → Nein/ Kontraindikation --> identisch in BTF / siehe unten
            if (_Documentation.BFE_BisphoTheraKnochMet != null)
            {
                // Bisphosphonate therapy is sent in both versions; the new interface uses the BTF
                // parameter code that BRK 9 also uses. JaNein gives Yes or No, and
                // Kontraindikation independently adds a further result, so Nein plus
                // contraindication yields two results. If all three inputs are unset, the
                // parameter is dropped.
                parameter = new SciphoxParameterElement(oldInterfaceVersion ? Parameters.BrkBFE_BisphoTheraKnochMet : Parameters.BrkBTF_BisphoTheraKnochMet);
                if (_Documentation.BFE_BisphoTheraKnochMet.JaNein == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.Yes));
                }
                else if (_Documentation.BFE_BisphoTheraKnochMet.JaNein == false)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.No));
                }
                if (_Documentation.BFE_BisphoTheraKnochMet.Kontraindikation == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_BisphoTheraKnochMet_Kontraindikation));
                }

                if (parameter.Elements.Count > 0)
                    paragraph.AddParameterElement(parameter);
            }

            // denosumab
            if (!oldInterfaceVersion)
            {
                if (_Documentation.BFE_DenosumabTheraKnochMet != null)
                {
                    // Denosumab is sent only under the new interface in this paragraph, with the
                    // same Yes/No plus contraindication logic as the bisphosphonate block above.
                    parameter = new SciphoxParameterElement(Parameters.BrkBTF_DenosumabTheraKnochMet);
                    if (_Documentation.BFE_DenosumabTheraKnochMet.JaNein == true)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.Yes));
                    }
                    else if (_Documentation.BFE_DenosumabTheraKnochMet.JaNein == false)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.No));
                    }
                    if (_Documentation.BFE_DenosumabTheraKnochMet.Kontraindikation == true)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBFE_BisphoTheraKnochMet_Kontraindikation));
                    }

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }
            }


            if (paragraph.Elements.Count > 0)
                return paragraph;

            return null;
        }

        /// <summary>
        /// BRK 8 Befunde & Therapie bei Lokorezidiv
        /// </summary>
        /// <returns></returns>
        protected SciphoxParagraphElement BuildParagraphBefTheraLokoRez()
        {
            // only first
            if (!_Documentation.IsFirstDocumentation.Value)
                return null;

            // only old interface
            if (!IsOldInterfaceVersion)
                return null;

            // new paragraph
            SciphoxParagraphElement paragraph = new SciphoxParagraphElement(Paragraphs.BrkBefTheraLokoRez);

            // anderweitige abgeschlossene therapie
            SciphoxParameterElement parameter = null;
            // Only first documentations under the old interface reach this point; all others
            // returned null above. The eight checkboxes are read through .Value, so once
            // BTR_AndAbgTherapie is set, every one of them must hold a value.
            if (_Documentation.BTR_AndAbgTherapie != null)
            {
                parameter = new SciphoxParameterElement(Parameters.BrkBTR_AndAbgTherapie);
                if (_Documentation.BTR_AndAbgTherapie.Praeoperativ.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBrkBTR_AndAbgTherapie_Praeoperativ));
                }

                if (_Documentation.BTR_AndAbgTherapie.Exzision.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBrkBTR_AndAbgTherapie_Exzision));
                }

                if (_Documentation.BTR_AndAbgTherapie.Mastektomie.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBrkBTR_AndAbgTherapie_Mastektomie));
                }

                if (_Documentation.BTR_AndAbgTherapie.Strahlentherapie.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBrkBTR_AndAbgTherapie_Strahlentherapie));
                }

                if (_Documentation.BTR_AndAbgTherapie.Chemotherapie.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBrkBTR_AndAbgTherapie_Chemotherapie));
                }

                if (_Documentation.BTR_AndAbgTherapie.EndokrineTherapie.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBrkBTR_AndAbgTherapie_EndoTherapie));
                }

                if (_Documentation.BTR_AndAbgTherapie.Andere.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBrkBTR_AndAbgTherapie_Andere));
                }

                if (_Documentation.BTR_AndAbgTherapie.Keine.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBrkBTR_AndAbgTherapie_Keine));
                }

                if (parameter.Elements.Count > 0)
                    paragraph.AddParameterElement(parameter);
            }
            
            // return
            if (paragraph.Elements.Count > 0)
                return paragraph;

            // Null when BTR_AndAbgTherapie is missing or none of its checkboxes is true, so
            // BuildBody leaves BRK 8 out.
            return null;
        }

        /// <summary>
        /// BRK 9 Befunde & Therapie bei Fernmetastasen
        /// </summary>
        /// <returns></returns>
        protected SciphoxParagraphElement BuildParagraphBefTheraFernMeta()
        {
            // only first
            if (!_Documentation.IsFirstDocumentation.Value)
                return null;

            // old interface
            bool oldInterfaceVersion = IsOldInterfaceVersion;
            
            // new paragraph
            SciphoxParagraphElement paragraph = new SciphoxParagraphElement(Paragraphs.BrkBefTheraFernMeta);

            SciphoxParameterElement parameter = null;

            // lokalisation
            if (_Documentation.BTF_Lokalisation != null)
            {
                // Localisation of distant metastases at first documentation, with the same site
                // mapping as the follow-up parameter in BRK 6. Unlike BRK 6, each flag that is
                // read goes through .Value and must hold a value. Results follow the order liver
                // or visceral, lung or ZNS, bone, other.
                parameter = new SciphoxParameterElement(oldInterfaceVersion ? Parameters.BrkBTF_Lokalisation_old : Parameters.BrkBTF_Lokalisation);
                if (_Documentation.BTF_Lokalisation.Leber.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(oldInterfaceVersion ? Results.BrkBTF_Lokalisation_Leber : Results.BrkBTF_Lokalisation_viszeral));
                }

                if (oldInterfaceVersion)
                {
                    if (_Documentation.BTF_Lokalisation.Lunge.Value == true)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBTF_Lokalisation_Lunge));
                    }
                }
                if (!oldInterfaceVersion) // NEU
                {
                    if (_Documentation.BTF_Lokalisation.ZNS.Value == true)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBTF_Lokalisation_ZNS));
                    }
                }

                if (_Documentation.BTF_Lokalisation.Knochen.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBTF_Lokalisation_Knochen));
                }

                if (_Documentation.BTF_Lokalisation.Andere.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBTF_Lokalisation_Andere));
                }

                if (parameter.Elements.Count > 0)
                    paragraph.AddParameterElement(parameter);
            }

            // anderweitig abgeschlossene therapie
            if (oldInterfaceVersion && _Documentation.BTF_AndAbgTherapie != null)
            {
                // Other completed therapies belong to the old interface only. The condition above
                // combines that gate with the null check, so a new-interface record skips the
                // block even when the field is set.
                parameter = new SciphoxParameterElement(Parameters.BrkBTF_AndAbgTherapie);
                if (_Documentation.BTF_AndAbgTherapie.Operativ.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBTF_AndAbgTherapie_Operativ));
                }

                if (_Documentation.BTF_AndAbgTherapie.Strahlentherapie.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBTF_AndAbgTherapie_Strahlentherapie));
                }

                if (_Documentation.BTF_AndAbgTherapie.Chemotherapie.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBTF_AndAbgTherapie_Chemotherapie));
                }

                if (_Documentation.BTF_AndAbgTherapie.EndokrineTherapie.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBTF_AndAbgTherapie_EndokrineTherapie));
                }

                if (_Documentation.BTF_AndAbgTherapie.Andere.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBTF_AndAbgTherapie_Andere));
                }

                if (_Documentation.BTF_AndAbgTherapie.Keine.Value == true)
                {
                    parameter.AddResultElement(new SciphoxResultElement(Results.BrkBTF_AndAbgTherapie_Keine));
                }

                if (parameter.Elements.Count > 0)
                    paragraph.AddParameterElement(parameter);
            }

            // bisphos
            if (_Documentation.BTF_BisphoTheraKnochMet != null)
            {
                // Bisphosphonates are sent only when JaNein itself is set, so a record with only
                // Kontraindikation set produces nothing. Kontraindikation is read through .Value
                // and must hold a value whenever JaNein does.
                if (_Documentation.BTF_BisphoTheraKnochMet.JaNein != null)
                {
                    parameter = new SciphoxParameterElement(oldInterfaceVersion ? Parameters.BrkBTF_BisphoTheraKnochMet_old : Parameters.BrkBTF_BisphoTheraKnochMet);
                    if (_Documentation.BTF_BisphoTheraKnochMet.JaNein.Value == true)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.Yes));
                    }
                    else if (_Documentation.BTF_BisphoTheraKnochMet.JaNein.Value == false)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.No));
                    }
                    if (_Documentation.BTF_BisphoTheraKnochMet.Kontraindikation.Value == true)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBTF_BisphoTheraKnochMet_Kontraindikation));
                    }

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }
            }

            // delnosumab
            if (_Documentation.BTF_DenosumabTheraKnochMet != null)
            {
                // Denosumab has no interface gate in this paragraph, unlike BRK 7. The
                // contraindication check uses the IsTrue extension instead of .Value.
                if (_Documentation.BTF_DenosumabTheraKnochMet.JaNein != null)
                {
                    parameter = new SciphoxParameterElement(Parameters.BrkBTF_DenosumabTheraKnochMet);
                    if (_Documentation.BTF_DenosumabTheraKnochMet.JaNein.Value == true)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.Yes));
                    }
                    else if (_Documentation.BTF_DenosumabTheraKnochMet.JaNein.Value == false)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.No));
                    }
                    if (_Documentation.BTF_DenosumabTheraKnochMet.Kontraindikation.IsTrue())
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkBTF_BisphoTheraKnochMet_Kontraindikation));
                    }

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }
            }

            // return
            if (paragraph.Elements.Count > 0)
                return paragraph;

            return null;
        }

        /// <summary>
        /// Brk 10
        /// </summary>
        /// <returns></returns>
        protected SciphoxParagraphElement BuildParagraphSonstigeBefunde()
        {
            // Runs for both first and follow-up documentations. The interface flag is read once
            // and reused for the paragraph code and every branch below.
            bool oldInterfaceVersion = IsOldInterfaceVersion;
            // Head
            SciphoxParagraphElement paragraph;
            // First documentations always use BrkSonstigeBefunde. Follow-ups use BrkSonstiges
            // under the old interface and BrkSonstigeBefunde under the new one.
            if (_Documentation.IsFirstDocumentation.Value)
            {
                paragraph = new SciphoxParagraphElement(Paragraphs.BrkSonstigeBefunde);
            }
            else
            {
                paragraph = new SciphoxParagraphElement(oldInterfaceVersion ? Paragraphs.BrkSonstiges : Paragraphs.BrkSonstigeBefunde);
            }
                        
            SciphoxParameterElement parameter = null;
            
            if (oldInterfaceVersion)
            {
                // lymphoedem only first
                if (_Documentation.IsFirstDocumentation.Value)
                {
                    // Old interface: lymphoedema yes/no is sent only at first documentation,
                    // because follow-ups send it in BRK 6. The planned next documentation date
                    // below is sent for both kinds.
                    if (_Documentation.SoB_LymphoedemVorhanden.HasValue)
                    {
                        parameter = new SciphoxParameterElement(Parameters.BrkSoB_LymphoedemVorhanden);
                        if (_Documentation.SoB_LymphoedemVorhanden.Value == true)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.Yes));
                        }
                        else if (_Documentation.SoB_LymphoedemVorhanden.Value == false)
                        {
                            parameter.AddResultElement(new SciphoxResultElement(Results.No));
                        }

                        if (parameter.Elements.Count > 0)
                            paragraph.AddParameterElement(parameter);
                    }
                }

                // naechste doku DMP
                if (_Documentation.DocumentationGeneral.NextDocumentationPlanned.HasValue)
                {
                    // Parameter
                    parameter = new SciphoxParameterElement(Parameters.BrkSonstiges_NextDocumentation);

                    
                    // Date
                    SciphoxResultElement result = new SciphoxResultElement(ResultValueType.Date, ConvertToDateString(_Documentation.DocumentationGeneral.NextDocumentationPlanned.Value), null);
                    // DocumentationGeneral is dereferenced for every old-interface record and must
                    // be non-null. The date parameter always holds one result here, so the count
                    // check that follows always passes.
                    parameter.AddResultElement(result);

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                    
                }
            }
            else
            {

                // only first
                if (_Documentation.IsFirstDocumentation.Value)
                {
                    // Symptomatisches Lymphödem
                    if (_Documentation.SoB_SymptomatischesLymphoedem.HasValue)
                    {
                        // New interface: symptomatic lymphoedema at first documentation only, with
                        // the same mapping BRK 6 uses for follow-ups.
                        parameter = new SciphoxParameterElement(Parameters.BrkSoB_SymptomatischesLymphoedem);
                        switch (_Documentation.SoB_SymptomatischesLymphoedem.Value)
                        {
                            case SymptomatischesLymphoedem.JaMitKompression:
                                parameter.AddResultElement(new SciphoxResultElement(Results.BrkSoB_SymptomatischesLymphoedem_JaMK));
                                break;
                            case SymptomatischesLymphoedem.JaKeineKompression:
                                parameter.AddResultElement(new SciphoxResultElement(Results.BrkSoB_SymptomatischesLymphoedem_JaKK));
                                break;
                            case SymptomatischesLymphoedem.Nein:
                                parameter.AddResultElement(new SciphoxResultElement(Results.No));
                                break;
                        }
                        if (parameter.Elements.Count > 0)
                            paragraph.AddParameterElement(parameter);
                    }
                }

                // empfehlung koerperliches training
                if (_Documentation.SoB_EmpfehlungKoerperlTraining.HasValue)
                {
                    // The training recommendation is a nullable bool: unset sends nothing, true
                    // sends Yes and false sends No.
                    parameter = new SciphoxParameterElement(Parameters.BrkSoB_EmpfehlungKoerperlTraining);
                    if(_Documentation.SoB_EmpfehlungKoerperlTraining.Value)
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.Yes));
                    }
                    else
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.No));
                    }

                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }

                // kardiotoxische zn thera
                if (_Documentation.SoB_ZNBesKardiotoxicTTherapie.HasValue && (_Documentation.SoB_ZNBesKardiotoxicTTherapie.Value.HasFlag(ZNBesKardiotoxicTTherapie.Anthrazykline) || _Documentation.SoB_ZNBesKardiotoxicTTherapie.Value.HasFlag(ZNBesKardiotoxicTTherapie.Trastuzumab) || _Documentation.SoB_ZNBesKardiotoxicTTherapie.Value.HasFlag(ZNBesKardiotoxicTTherapie.LinksthorakaleBestrahlung) || _Documentation.SoB_ZNBesKardiotoxicTTherapie.Value.HasFlag(ZNBesKardiotoxicTTherapie.Nein) || _Documentation.SoB_ZNBesKardiotoxicTTherapie.Value.HasFlag(ZNBesKardiotoxicTTherapie.Unbekannt)))
                {
                    // Prior cardiotoxic therapy is a flags value, guarded like the endocrine flags
                    // in BRK 5. The Trastuzumab flag maps to the anti-HER2 substances result.
                    // Results follow the order Anthrazykline, anti-HER2, left thoracic radiation,
                    // Unbekannt, Nein, so Anthrazykline with Trastuzumab gives two results.
                    parameter = new SciphoxParameterElement(Parameters.BrkSoB_ZNBesKardiotoxicTTherapie);
                    if (_Documentation.SoB_ZNBesKardiotoxicTTherapie.Value.HasFlag(ZNBesKardiotoxicTTherapie.Anthrazykline))
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkSoB_Anthrazykline));
                    }

                    if (_Documentation.SoB_ZNBesKardiotoxicTTherapie.Value.HasFlag(ZNBesKardiotoxicTTherapie.Trastuzumab))
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkSoB_AntiHER2Substanzen));
                    }
                    if (_Documentation.SoB_ZNBesKardiotoxicTTherapie.Value.HasFlag(ZNBesKardiotoxicTTherapie.LinksthorakaleBestrahlung))
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.BrkSoB_LinksthorakaleBestrahlung));
                    }
                    if (_Documentation.SoB_ZNBesKardiotoxicTTherapie.Value.HasFlag(ZNBesKardiotoxicTTherapie.Unbekannt))
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.Unknown));
                    }
                    if (_Documentation.SoB_ZNBesKardiotoxicTTherapie.Value.HasFlag(ZNBesKardiotoxicTTherapie.Nein))
                    {
                        parameter.AddResultElement(new SciphoxResultElement(Results.No));
                    }
                    
                    if (parameter.Elements.Count > 0)
                        paragraph.AddParameterElement(parameter);
                }

                // koerpergroesse
                if (_Documentation.SoB_Koerpergroesse.HasValue)
                {
                    parameter = new SciphoxParameterElement(Parameters.BrkSoB_Koerpergroesse);
                    SciphoxResultElement result = null;

                    // Height is held in centimetres. When IsDocumentationPreQ42024 returns true,
                    // it is sent in cm padded to three digits: 172 gives "172" and 95 gives "095".
                    // Otherwise it is divided by 100 and sent in metres with two decimals, so 172
                    // gives "1.72". The Replace turns a culture-dependent comma into a point.
                    if (DmpUtilities.IsDocumentationPreQ42024(_Documentation))
                        result = new SciphoxResultElement(ResultValueType.Value, _Documentation.SoB_Koerpergroesse.Value.ToString("000"), "cm");
                    else
                        result = new SciphoxResultElement(ResultValueType.Value, (((float)_Documentation.SoB_Koerpergroesse.Value) / 100f).ToString("0.00").Replace(",","."), "m");

                    parameter.AddResultElement(result);
                    // Height and weight skip the count check because each always carries exactly
                    // one result.
                    paragraph.AddParameterElement(parameter);
                }

                // koerpergewicht
                if (_Documentation.SoB_Koerpergewicht.HasValue)
                {
                    parameter = new SciphoxParameterElement(Parameters.BrkSoB_Koerpergewicht);
                    // Weight is sent in kilograms, padded to at least three digits: 72 becomes
                    // "072" and 105 stays "105". The "000" format has no decimal part, so no
                    // separator replacement is needed.
                    SciphoxResultElement result = new SciphoxResultElement(ResultValueType.Value, _Documentation.SoB_Koerpergewicht.Value.ToString("000"), "kg");
                    parameter.AddResultElement(result);
                    paragraph.AddParameterElement(parameter);
                }
            }

            if (paragraph.Elements.Count > 0)
                return paragraph;

            return null;
        }
        
        /// <summary>
        /// DMP_Z 12 Treatment plan
        /// </summary>
        /// <returns></returns>
        protected override SciphoxParagraphElement BuildParagraphTreatmentPlan()
        {
            // falsch wenn 12 pnp
            if (_Documentation.IsPnp.HasValue)
                if (_Documentation.IsPnp.Value)
                    return null;

            // paragraph
            SciphoxParagraphElement paragraph = new SciphoxParagraphElement(Paragraphs.TreatmentPlan);

            // A documentation with IsPnp true gets no treatment plan; an unset IsPnp is treated
            // like false. The paragraph holds only the documentation interval, so it is null
            // whenever DocumentationInterval is unset.
            SciphoxParameterElement parameter = null;

            // documentation interval, must be there always
            if (_Documentation.DocumentationInterval.HasValue)
            {
                parameter = new SciphoxParameterElement(Parameters.DocumentationInterval);
                
                // EverySecondQuarter maps to the BRK-specific two-quarter result. Every other
                // interval value, not only a yearly one, is sent as EveryYear.
                if (_Documentation.DocumentationInterval.Value == DmpDocumentationInterval.EverySecondQuarter)
                    parameter.AddResultElement(new SciphoxResultElement(Results.TwoQuarterlyBRK));
                else
                    parameter.AddResultElement(new SciphoxResultElement(Results.EveryYear));

                paragraph.AddParameterElement(parameter);
            }


            if (paragraph.Elements.Count > 0)
                return paragraph;

            return null;
        }

        /// <summary>
        /// Returns a new paragraph with the administrative-data code and no parameters on every
        /// call. Nothing from the record is read.
        /// </summary>
        protected override SciphoxParagraphElement BuildParagraphAdministrativeData()
        {
            return new SciphoxParagraphElement(Paragraphs.AdministrativeData);
        }

        /// <summary>
        /// Like the other base overrides that follow, this returns an empty paragraph carrying only
        /// its fixed code. It reads no field of the record, unlike the BRK-specific anamnesis
        /// builder above.
        /// </summary>
        protected override SciphoxParagraphElement BuildParagraphAnamnesis()
        {
            return new SciphoxParagraphElement(Paragraphs.Anamnese);
        }

        /// <summary>
        /// Returns a fresh paragraph with the relevant-occurrences code and no parameters.
        /// </summary>
        protected override SciphoxParagraphElement BuildParagraphRelevantOccurrences()
        {
            return new SciphoxParagraphElement(Paragraphs.RelevantOccurences);
        }

        /// <summary>
        /// Returns a fresh, parameterless paragraph with the medication code.
        /// </summary>
        protected override SciphoxParagraphElement BuildParagraphMedication()
        {
            return new SciphoxParagraphElement(Paragraphs.Medication);
        }

        protected override SciphoxParagraphElement BuildParagraphTraining()
        {
            // Returns a fresh, parameterless paragraph with the training code. The training
            // recommendation itself is sent by BRK 10 under the new interface.
            return new SciphoxParagraphElement(Paragraphs.Training);
        }

    }
}
