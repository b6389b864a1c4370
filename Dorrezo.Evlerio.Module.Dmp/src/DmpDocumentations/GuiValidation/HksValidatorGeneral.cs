/*
 * Validates single fields of an HksDocumentation record for the GUI. Each validator wraps one
 * documentation object. A caller passes a field name to ValidateField, and a switch sends it to a
 * private check that returns an empty string when the field passes or an SR message when it fails.
 * The NoDerma and Derma validators make many fields required only when other answers are given,
 * such as the suspicion-diagnosis flags, the referral or the biopsy. They also apply different
 * rules depending on DmpUtilities.IsDocumentationPreQ12019. HksValidatorCollection only holds
 * three validators that the caller assigns, and HksValidatorGeneral's ValidateField throws instead
 * of validating.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation
{
    /// <summary>
    /// Implements IDmpValidator, but every call to ValidateField ends in an exception, so field
    /// messages must come from the NoDerma or Derma validator.
    /// </summary>
    public class HksValidatorGeneral : IDmpValidator
    {
        #region fields
        /// <summary>
        /// The field initializer resolves this through ServiceManager at construction time, before
        /// the constructor body runs.
        /// </summary>
        private readonly IDmpService _DmpService = ServiceManager.GetService<IDmpService>();
        private HksDocumentation _HksDocumentation;
        private Type _HksDocumentationType;
        #endregion

        #region ctor
        public HksValidatorGeneral(HksDocumentation hksDocumentation)
        {
            _HksDocumentation = hksDocumentation;
        }
        #endregion

        #region properties
        public Type HksDocumentationType
        {
            get => _HksDocumentationType;
            set => _HksDocumentationType = value;
        }
        #endregion

        #region public methods

        /// <summary>
        /// Throws System.Exception for any fieldName, including null, so it never returns a message
        /// string.
        /// </summary>
        public string ValidateField(string fieldName)
        {
            //We should not come here, so to be safe throw an exception
            throw new Exception("TODO: HksValidateGeneral");
        }
        #endregion
    }

    /// <summary>
    /// Checks the fields routed to it by name. Both the plain and the NI-prefixed name of a field
    /// reach the same private check.
    /// </summary>
    public class HksValidatorNoDerma : IDmpValidator
    {
        private HksDocumentation _Doc;

        public HksValidatorNoDerma(HksDocumentation hksDocumentation)
        {
            _Doc = hksDocumentation;
        }

        #region IDmpValidator Members
        /// <summary>
        /// Under documentation that IsDocumentationPreQ12019 accepts, MalignesMelanom is always
        /// required. Otherwise it is required only when HasVerdachtsdiagnoseNoDerma is true. For
        /// example, a newer record with the flag false and the value null returns an empty string.
        /// With the flag true it returns ValMsg_NotSet.
        /// </summary>
        private string ValidateMalignesMelanom()
        {
            string ret = "";
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ12019(_Doc))
            {
                if (!_Doc.MalignesMelanom.HasValue)
                    ret = SR.ValMsg_NotSet;
            }
            else
            {
                if (_Doc.HasVerdachtsdiagnoseNoDerma)
                {
                    if (!_Doc.MalignesMelanom.HasValue)
                        ret = SR.ValMsg_NotSet;
                }
            }
            return ret;
        }

        /// <summary>
        /// Follows the same version-then-flag rule as ValidateMalignesMelanom, applied to
        /// Basalzellkarzinom.
        /// </summary>
        private string ValidateBasalzellkarzinom()
        {
            string ret = "";
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ12019(_Doc))
            {
                if (!_Doc.Basalzellkarzinom.HasValue)
                    ret = SR.ValMsg_NotSet;
            }
            else
            {
                if (_Doc.HasVerdachtsdiagnoseNoDerma)
                {
                    if (!_Doc.Basalzellkarzinom.HasValue)
                        ret = SR.ValMsg_NotSet;
                }
            }
            return ret;
        }
        /// <summary>
        /// Uses the same rule, but the property it reads is spelled SpinozellulaeresKarzinom,
        /// unlike the method and the switch labels.
        /// </summary>
        private string ValidateSpinozellularesKarzinom()
        {
            string ret = "";
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ12019(_Doc))
            {
                if (!_Doc.SpinozellulaeresKarzinom.HasValue)
                    ret = SR.ValMsg_NotSet;
            }
            else
            {
                if (_Doc.HasVerdachtsdiagnoseNoDerma)
                {
                    if (!_Doc.SpinozellulaeresKarzinom.HasValue)
                        ret = SR.ValMsg_NotSet;
                }
            }
            return ret;
        }
        /// <summary>
        /// No version check here: VerdachtAndererHautkrebs is required whenever
        /// HasVerdachtsdiagnoseNoDerma is true, for old and new documentation alike.
        /// </summary>
        private string ValidateAndererHautkrebs()
        {
            string ret = "";
            if (_Doc.HasVerdachtsdiagnoseNoDerma)
            {
                if (!_Doc.VerdachtAndererHautkrebs.HasValue)
                    ret = SR.ValMsg_NotSet;
            }
            return ret;
        }
        /// <summary>
        /// Like ValidateAndererHautkrebs, this depends only on the NoDerma suspicion flag and never
        /// on the interface version.
        /// </summary>
        private string ValidateSonstigerBefund()
        {
            string ret = "";
            if (_Doc.HasVerdachtsdiagnoseNoDerma)
            {                
                if (!_Doc.SonstigerAbklaerungsbeduerftigerBefund.HasValue)
                    ret = SR.ValMsg_NotSet;
            }
            return ret;
        }
        /// <summary>
        /// Required without condition: any null UeberweisungAnDermatologen yields ValMsg_NotSet.
        /// </summary>
        private string ValidateUeberweisungDermatologe()
        {
            string ret = "";
            if (!_Doc.UeberweisungAnDermatologen.HasValue)
                ret = SR.ValMsg_NotSet;
            return ret;
        }
        
        /// <summary>
        /// CheckUp35 must be set in every case, independent of version or suspicion flags.
        /// </summary>
        private string ValidateCheckUp35()
        {
            string ret = "";
            if (!_Doc.CheckUp35.HasValue)
                ret = SR.ValMsg_NotSet;
            return ret;
        }
        /// <summary>
        /// An empty result means the field is valid. Matching is ordinal and case-sensitive.
        /// Unknown names fall to default and return an empty string, and so does a null fieldName,
        /// because a C# string switch sends null to default. Only the NI form exists for the last
        /// three fields.
        /// </summary>
        public string ValidateField(string fieldName)
        {
            string ret = "";
            switch (fieldName)
            {
                case "MalignesMelanom":
                case "NIMalignesMelanom":
                    ret = ValidateMalignesMelanom();
                    break;
                case "Basalzellkarzinom":
                case "NIBasalzellkarzinom":
                    ret = ValidateBasalzellkarzinom();
                    break;

                case "SpinozellularesKarzinom":
                case "NISpinozellularesKarzinom":
                    ret = ValidateSpinozellularesKarzinom();
                    break;
                case "CheckUp35":
                    ret = ValidateCheckUp35();
                    break;
                case "NIUeberweisungDermatologe":
                    ret = ValidateUeberweisungDermatologe();
                    break;
                case "NISonstigerBefund":
                    ret = ValidateSonstigerBefund();
                    break;
                case "NIAndererHautkrebs":
                    ret = ValidateAndererHautkrebs();
                    break;
                default:
                    break;
                
            }
            return ret;
        }
        #endregion
    }
    /// <summary>
    /// A plain holder with no logic. Each slot stays null until assigned, and each accepts any
    /// IDmpValidator implementation.
    /// </summary>
    public class HksValidatorCollection
    {
        private IDmpValidator _ValidatorGeneral;
        private IDmpValidator _ValidatorDerma;
        private IDmpValidator _ValidatorNoDerma;

        public IDmpValidator ValidatorGeneral
        {
            get { return _ValidatorGeneral; }
            set { _ValidatorGeneral = value; }
        }
        public IDmpValidator ValidatorDerma
        {
            get { return _ValidatorDerma; }
            set { _ValidatorDerma = value; }
        }
        public IDmpValidator ValidatorNoDerma
        {
            get { return _ValidatorNoDerma; }
            set { _ValidatorNoDerma = value; }
        }
    }

    /// <summary>
    /// Validates the Derma-side fields. Many checks run only when IsOldInterfaceVersion is false,
    /// and several follow the chain from Ueberweisung and Biopsie down to the histology answers.
    /// </summary>
    public class HksValidatorDerma : IDmpValidator
    {
        private HksDocumentation _Doc;

        public HksValidatorDerma(HksDocumentation hksDocumentation)
        {
            _Doc = hksDocumentation;
        }

        #region properties

        /// <summary>
        /// Returns false when no documentation is held, so a null _Doc is treated as the newer
        /// interface. Otherwise it delegates to DmpUtilities.IsDocumentationPreQ12019.
        /// </summary>
        private bool IsOldInterfaceVersion
        {
            get
            {
                if (_Doc == null) return false;
                return Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ12019(_Doc);
            }
        }

        #endregion
        #region IDmpValidator Members
        /// <summary>
        /// Runs only when HistoBasalkarzinom is true; null or false skips it. The diameter must lie
        /// within 0.1 to 999.9 inclusive. For example, 0.05 yields ValMsg_Tumordurchmesser. A
        /// missing diameter yields ValMsg_NumberNotSet and ValMsg_Tumordurchmesser joined by one
        /// space.
        /// </summary>
        private string ValidateTumordurchmesserHorizontal()
        {
            var min = 0.1m;
            var max = 999.9m;
            if (_Doc.HistoBasalkarzinom != null && _Doc.HistoBasalkarzinom == true)
            {
                if (_Doc.BasalkarzinomHorizontalDiameter != null)
                {
                    if (_Doc.BasalkarzinomHorizontalDiameter.Value < min || _Doc.BasalkarzinomHorizontalDiameter.Value > max)
                    {
                        return SR.ValMsg_Tumordurchmesser;
                    }
                }
                else
                {
                    return string.Format("{0} {1}", SR.ValMsg_NumberNotSet, SR.ValMsg_Tumordurchmesser);
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Unlike the horizontal check, this ignores HistoBasalkarzinom and lets a null diameter
        /// pass. Only a value that is present is range-checked, with the same inclusive 0.1 to
        /// 999.9 bounds, so 1000.0 fails and 999.9 passes.
        /// </summary>
        private string ValidateTumordurchmesserVertikal()
        {
            var min = 0.1m;
            var max = 999.9m;
            if (_Doc.BasalkarzinomVerticalDiameter != null)
            {
                if (_Doc.BasalkarzinomVerticalDiameter.Value < min || _Doc.BasalkarzinomVerticalDiameter.Value > max)
                {
                    return SR.ValMsg_Tumordurchmesser;
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Ueberweisung must be set. Its value then decides whether the three diagnosis checks
        /// below apply.
        /// </summary>
        private string ValidateReferral()
        {
            string ret = "";
            if (!_Doc.Ueberweisung.HasValue)
                ret = SR.ValMsg_NotSet;
            return ret;
        }
        /// <summary>
        /// Required only when Ueberweisung is true. A false or null referral leaves MalignesMelanom
        /// unchecked.
        /// </summary>
        private string ValidateMalignesMelanom()
        {
            var ret = "";
            if (_Doc.Ueberweisung != null && _Doc.Ueberweisung == true)
            {
                if (_Doc.MalignesMelanom == null)
                    ret = SR.ValMsg_NotSet;
            }
            return ret;
        }
        /// <summary>
        /// Same referral-gated rule, applied to Basalzellkarzinom.
        /// </summary>
        private string ValidateBasalzellkarzinom()
        {
            string ret = "";
            if (_Doc.Ueberweisung != null && _Doc.Ueberweisung == true)
            {
                if (_Doc.Basalzellkarzinom == null)
                    ret = SR.ValMsg_NotSet;
            }
            return ret;
        }
        /// <summary>
        /// Same referral-gated rule, reading the SpinozellulaeresKarzinom property.
        /// </summary>
        private string ValidateSpinozellularesKarzinom()
        {
            string ret = "";
            if (_Doc.Ueberweisung != null && _Doc.Ueberweisung == true)
            {
                if (_Doc.SpinozellulaeresKarzinom == null)
                    ret = SR.ValMsg_NotSet;
            }
            return ret;
        }
        /// <summary>
        /// The Ref* checks read the Derma-suffixed properties and require them without condition,
        /// independent of Ueberweisung.
        /// </summary>
        private string ValidateRefMalignesMelanom()
        {
            string ret = "";
            if (!_Doc.MalignesMelanomDerma.HasValue)
                ret = SR.ValMsg_NotSet;
            return ret;
        }
        /// <summary>
        /// Requires BasalzellkarzinomDerma without condition.
        /// </summary>
        private string ValidateRefBasalzellkarzinom()
        {
            string ret = "";
            if (!_Doc.BasalzellkarzinomDerma.HasValue)
                ret = SR.ValMsg_NotSet;
            return ret;
        }
        /// <summary>
        /// Requires SpinozellulaeresKarzinomDerma without condition.
        /// </summary>
        private string ValidateRefSpinozellularesKarzinom()
        {
            string ret = "";
            if (!_Doc.SpinozellulaeresKarzinomDerma.HasValue)
                ret = SR.ValMsg_NotSet;
            return ret;
        }
        /// <summary>
        /// Biopsie must be set. When it is true, the histology checks below become mandatory.
        /// </summary>
        private string ValidateBiopsie()
        {
            string ret = "";
            if (!_Doc.Biopsie.HasValue)
                ret = SR.ValMsg_NotSet;
            return ret;
        }
        /// <summary>
        /// Checked only when Biopsie is true; a false or null biopsy leaves the histology answer
        /// optional.
        /// </summary>
        private string ValidateHistoMalignesMelanom()
        {
            var ret = string.Empty;
            if (_Doc.Biopsie != null && _Doc.Biopsie==true)
            {
                if (!_Doc.HistoMalignesMelanom.HasValue)
                    ret = SR.ValMsg_NotSet;
            }
            return ret;
        }
        /// <summary>
        /// Reads HistoBasalkarzinom, the same property that gates
        /// ValidateTumordurchmesserHorizontal.
        /// </summary>
        private string ValidateHistoBasalzellkarzinom()
        {
            var ret = string.Empty;
            if (_Doc.Biopsie != null && _Doc.Biopsie == true)
            {
                if (!_Doc.HistoBasalkarzinom.HasValue)
                    ret = SR.ValMsg_NotSet;
            }
            return ret;
        }
        /// <summary>
        /// Biopsie-gated like the other histology checks, reading HistoSpinozellulaeresKarzinom.
        /// </summary>
        private string ValidateHistoSpinozellularesKarzinom()
        {
            var ret = string.Empty;
            if (_Doc.Biopsie != null && _Doc.Biopsie ==true)
            {
                if (!_Doc.HistoSpinozellulaeresKarzinom.HasValue)
                    ret = SR.ValMsg_NotSet;
            }
            return ret;
        }

        /// <summary>
        /// When HistoMalignesMelanom is true, at least one of MelanomInSitu or MelanomInvasiv must
        /// be non-null. Only presence counts, not the value. For example, MelanomInSitu false with
        /// MelanomInvasiv null passes, and both null yields ValMsg_NotSet.
        /// </summary>
        private string ValidateHistoMalignesMelanomKlassifikation()
        {
            var ret = string.Empty;
            if (_Doc.HistoMalignesMelanom != null && _Doc.HistoMalignesMelanom == true)
            {
                if (_Doc.MelanomInSitu == null)
                {
                    if (_Doc.MelanomInvasiv == null)
                    {
                        ret = SR.ValMsg_NotSet;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Uses the same either-one-present rule as the melanoma classification, with
        /// KarzinomInSitu and KarzinomInvasiv under HistoSpinozellulaeresKarzinom.
        /// </summary>
        private string ValidateHistoSpinozellularesKarzinomKlassifikation()
        {
            var ret = string.Empty;
            if (_Doc.HistoSpinozellulaeresKarzinom != null && _Doc.HistoSpinozellulaeresKarzinom == true)
            {
                if (_Doc.KarzinomInSitu == null)
                {
                    if (_Doc.KarzinomInvasiv == null)
                    {
                        ret = SR.ValMsg_NotSet;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Applies only to newer documentation. The nested HasValue and Value tests amount to
        /// Biopsie being true, after which HistoAndereNRHautveraenderung is required.
        /// </summary>
        private string ValidateAndereNRHautveraenderung()
        {
            var ret = string.Empty;
            if (!IsOldInterfaceVersion)
            {
                if (_Doc.Biopsie.HasValue)
                {
                    if (_Doc.Biopsie.Value)
                    {
                        if (!_Doc.HistoAndereNRHautveraenderung.HasValue)
                            ret = SR.ValMsg_NotSet;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Same newer-interface, biopsy-true gate, requiring HistoAktinischeKeratose.
        /// </summary>
        private string ValidateAktinischeKeratose()
        {
            var ret = string.Empty;
            if (!IsOldInterfaceVersion)
            {
                if (_Doc.Biopsie.HasValue)
                {
                    if (_Doc.Biopsie.Value)
                    {
                        if (!_Doc.HistoAktinischeKeratose.HasValue)
                            ret = SR.ValMsg_NotSet;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Same gate, requiring HistoJcdAtypischerNN.
        /// </summary>
        private string ValidatejcdaNN()
        {
            var ret = string.Empty;
            if (!IsOldInterfaceVersion)
            {
                if (_Doc.Biopsie.HasValue)
                {
                    if (_Doc.Biopsie.Value)
                    {
                        if (!_Doc.HistoJcdAtypischerNN.HasValue)
                            ret = SR.ValMsg_NotSet;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Same gate, requiring HistoAtypischerNN.
        /// </summary>
        private string ValidateAtypischerNN()
        {
            var ret = string.Empty;
            if (!IsOldInterfaceVersion)
            {
                if (_Doc.Biopsie.HasValue)
                {
                    if (_Doc.Biopsie.Value)
                    {
                        if (!_Doc.HistoAtypischerNN.HasValue)
                            ret = SR.ValMsg_NotSet;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Same gate, requiring HistoAndererHautkrebs.
        /// </summary>
        private string ValidateAndererHautkrebsHisto()
        {
            var ret = string.Empty;
            if (!IsOldInterfaceVersion)
            {
                if (_Doc.Biopsie.HasValue)
                {
                    if (_Doc.Biopsie.Value)
                    {
                        if (!_Doc.HistoAndererHautkrebs.HasValue)
                            ret = SR.ValMsg_NotSet;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Delegates to the shared rule, so this field and AnderweitigeTherapie always report the
        /// same message together.
        /// </summary>
        private string ValidateDerzeitKeineWeitereTherapie()
        {
            return ValidateAnderweitigeUndKeineTherapie();
        }
        /// <summary>
        /// Under the newer interface, reports ValMsg_eHKSDerma_AndereUndKeineTherapie when
        /// AnderweitigeTherapieOderDiagnostik and DerzeitKeineWeitereTherapieOderDiagnostik are
        /// both true. If either one is null or false, the result is an empty string.
        /// </summary>
        private string ValidateAnderweitigeUndKeineTherapie()
        {
            var ret = string.Empty;
            if (!IsOldInterfaceVersion)
            {
                if (_Doc.AnderweitigeTherapieOderDiagnostik != null && _Doc.AnderweitigeTherapieOderDiagnostik.Value && _Doc.DerzeitKeineWeitereTherapieOderDiagnostik != null && _Doc.DerzeitKeineWeitereTherapieOderDiagnostik.Value)
                {
                    ret = SR.ValMsg_eHKSDerma_AndereUndKeineTherapie;
                }
                else if (_Doc.DerzeitKeineWeitereTherapieOderDiagnostik != null && _Doc.DerzeitKeineWeitereTherapieOderDiagnostik.Value && _Doc.AnderweitigeTherapieOderDiagnostik!=null && _Doc.AnderweitigeTherapieOderDiagnostik.Value)
                {
                    ret = SR.ValMsg_eHKSDerma_AndereUndKeineTherapie;
                }
            }
            return ret;
        }
        /// <summary>
        /// Delegates to the same rule as ValidateDerzeitKeineWeitereTherapie.
        /// </summary>
        private string ValidateAnderweitigeTherapie()
        {
            return ValidateAnderweitigeUndKeineTherapie();
        }
        /// <summary>
        /// Under the newer interface, the branches are tried in order. Biopsie true with no count
        /// gives ValMsg_NotSet. A count with Biopsie false gives ValMsg_eHKSDermaAnzahlBiopsien.
        /// Any other count is range-checked from 0 to 99 inclusive. For example, Biopsie true with
        /// 120 gives the range message, while Biopsie null with 5 passes. With no count, the result
        /// is empty unless Biopsie is true.
        /// </summary>
        private string ValidateAnzahlBiopsien()
        {
            var ret = string.Empty;
            if (!IsOldInterfaceVersion)
            {
                if (_Doc.Biopsie != null && _Doc.Biopsie.Value && !_Doc.AnzahlBiopsien.HasValue)
                {
                    ret = SR.ValMsg_NotSet;
                }
                else if (_Doc.AnzahlBiopsien != null && _Doc.Biopsie!=null && !_Doc.Biopsie.Value)
                {
                    ret = SR.ValMsg_eHKSDermaAnzahlBiopsien;
                }
                else if (_Doc.AnzahlBiopsien != null)
                {
                    if (_Doc.AnzahlBiopsien.Value < 0 || _Doc.AnzahlBiopsien.Value > 99)
                    {
                        ret = SR.ValMsg_Wertebereich_0_99_Generic;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Gated by both the newer interface and HasVerdachtsdiagnoseDerma. The NoDerma variant of
        /// this check uses its own flag and no version test.
        /// </summary>
        private string ValidateSonstigerBefund()
        {
            var ret = string.Empty;
            if (!IsOldInterfaceVersion && _Doc.HasVerdachtsdiagnoseDerma)
            {
                if (!_Doc.SonstigerAbklaerungsbeduerftigerBefund.HasValue)
                    ret = SR.ValMsg_NotSet;
            }
            return ret;
        }
        /// <summary>
        /// Same gate as ValidateSonstigerBefund, requiring VDAndererHautkrebsDerma.
        /// </summary>
        private string ValidateAndererHautkrebsDerma()
        {
            var ret = string.Empty;
            if (!IsOldInterfaceVersion && _Doc.HasVerdachtsdiagnoseDerma)
            {
                if (!_Doc.VDAndererHautkrebsDerma.HasValue)
                    ret = SR.ValMsg_NotSet;
            }
            return ret;
        }

        /// <summary>
        /// Reads the same VerdachtAndererHautkrebs property as the NoDerma check, but gates it on
        /// HasVerdachtsdiagnoseUeberweiser and the newer interface.
        /// </summary>
        private string ValidateAndererHautkrebs()
        {
            var ret = string.Empty;
            if (!IsOldInterfaceVersion && _Doc.HasVerdachtsdiagnoseUeberweiser)
            {
                if (!_Doc.VerdachtAndererHautkrebs.HasValue)
                    ret = SR.ValMsg_NotSet;
            }
            return ret;
        }

        /// <summary>
        /// Required under the newer interface only; older documentation never reports this field.
        /// </summary>
        private string ValidateUeberweiserHatHKSDurchgefuehrt()
        {
            var ret = string.Empty;
            if (!IsOldInterfaceVersion)
            {
                if (!_Doc.UeberweiserHatHKSDurchgefuehrt.HasValue)
                    ret = SR.ValMsg_NotSet;
            }
            return ret;
        }

        /// <summary>
        /// Each name maps to exactly one check, with no NI aliases. Matching is case-sensitive, so
        /// "jcdaNN" must arrive in exactly that casing. Unknown or null names return an empty
        /// string, which the caller sees as valid.
        /// </summary>
        public string ValidateField(string fieldName)
        {
            string ret = "";
            switch (fieldName)
            {
                case "TumordurchmesserHorizontal":
                    ret = ValidateTumordurchmesserHorizontal();
                    break;
                case "TumordurchmesserVertikal":
                    ret = ValidateTumordurchmesserVertikal();
                    break;
                case "Referral":
                    ret = ValidateReferral();
                    break;
                case "MalignesMelanom":
                    ret = ValidateMalignesMelanom();
                    break;
                case "Basalzellkarzinom":
                    ret = ValidateBasalzellkarzinom();
                    break;

                case "SpinozellularesKarzinom":
                    ret = ValidateSpinozellularesKarzinom();
                    break;
                case "RefMalignesMelanom":
                    ret = ValidateRefMalignesMelanom();
                    break;
                case "RefBasalzellkarzinom":
                    ret = ValidateRefBasalzellkarzinom();
                    break;
                case "RefSpinozellularesKarzinom":
                    ret = ValidateRefSpinozellularesKarzinom();
                    break;
                case "Biopsie":
                    ret = ValidateBiopsie();
                    break;

                case "HistoMalignesMelanom":
                    ret = ValidateHistoMalignesMelanom();
                    break;

                case "HistoBasalzellkarzinom":
                    ret = ValidateHistoBasalzellkarzinom();
                    break;

                case "HistoSpinozellularesKarzinom":
                    ret = ValidateHistoSpinozellularesKarzinom();
                    break;

                case "HistoMalignesMelanomKlassifikation":
                    ret = ValidateHistoMalignesMelanomKlassifikation();
                    break;

                case "HistoSpinozellularesKarzinomKlassifikation":
                    ret = ValidateHistoSpinozellularesKarzinomKlassifikation();
                    break;
                case "UeberweiserHatHKSDurchgefuehrt":
                    ret = ValidateUeberweiserHatHKSDurchgefuehrt();
                    break;
                case "AndererHautkrebs":
                    ret = ValidateAndererHautkrebs();
                    break;
                case "AndererHautkrebsDerma":
                    ret = ValidateAndererHautkrebsDerma();
                    break;
                case "SonstigerBefund":
                    ret = ValidateSonstigerBefund();
                    break;
                case "AnzahlBiopsien":
                    ret = ValidateAnzahlBiopsien();
                    break;
                case "AnderweitigeTherapie":
                    ret = ValidateAnderweitigeTherapie();
                    break;
                case "DerzeitKeineWeitereTherapie":
                    ret = ValidateDerzeitKeineWeitereTherapie();
                    break;
                case "AndererHautkrebsHisto":
                    ret = ValidateAndererHautkrebsHisto();
                    break;
                case "AtypischerNN":
                    ret = ValidateAtypischerNN();
                    break;
                case "jcdaNN":
                    ret = ValidatejcdaNN();
                    break;
                case "AktinischeKeratose":
                    ret = ValidateAktinischeKeratose();
                    break;
                case "AndereNRHautveraenderung":
                    ret = ValidateAndereNRHautveraenderung();
                    break;
                default:
                    break;
            }
            return ret;
        }
        #endregion
    }
}
