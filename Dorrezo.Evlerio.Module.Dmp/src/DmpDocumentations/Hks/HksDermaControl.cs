/*
 * A WinForms user control that edits the dermatology section (an HksDocumentation) of the
 * DmpDocumentationDocument handed in through Document. The host assigns Document and Validator and
 * then calls InitializeControls. That method shows or hides the newer questions by report format,
 * copies every stored answer into the buttons and text boxes, colours the labels through
 * ValidateMandatoryFields and wires the change handlers in InitializeEvents as its last step.
 * After that, each handler writes its answer straight into the shared section, clears dependent
 * answers and disables their panels when a parent answer is not yes, asks the Validator to check
 * the touched field and recolours all labels. Yes/no questions map to a nullable bool: yes is
 * true, no is false, neither is null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Hks
{
    [ToolboxItem(false)]
    public partial class HksDermaControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Outer documentation from the host; it is kept only so the Document getter can return it,
        /// while all editing goes through the section below.
        /// </summary>
        private DmpDocumentationDocument _Document;
        /// <summary>
        /// The section that every load, handler and label check reads and writes. Only the Document
        /// setter assigns it, so it stays null until Document has been set.
        /// </summary>
        private HksDocumentation _DermaDocument;
        /// <summary>
        /// Field checker called by every change handler without a null check. Nothing in this
        /// control creates it.
        /// </summary>
        private DmpGuiValidationTool _Validator;

        #endregion

        #region DMP-582 Neue Dokumentation

        /// <summary>
        /// True when the shared DmpUtilities check classes the bound section as the older report
        /// format. On that format the newer questions are hidden and the referring doctor's
        /// diagnosis depends on the referral answer. The value is computed again on every read and
        /// is not cached.
        /// </summary>
        private bool IsOldInterfaceVersion
        {
            get
            {
                // With no section bound there is nothing to classify, so the newer layout is
                // assumed.
                if (_DermaDocument == null)
                    return false;

                return Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ12019(_DermaDocument);
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Builds only the designer layout. No section is bound, and apart from the two diameter
        /// TextChanged handlers attached in the designer, no handler is wired until
        /// InitializeControls runs.
        /// </summary>
        public HksDermaControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Setting this also selects DocumentationHksD as the section the control edits. The setter
        /// dereferences the value at once, so assigning null throws NullReferenceException.
        /// </summary>
        internal DmpDocumentationDocument Document
        {
            get { return _Document; }
            set
            {
                _Document = value;
                // Replacing the document does not refresh the controls; they keep showing the old
                // values until InitializeControls is called again.
                _DermaDocument = _Document.DocumentationHksD;
            }
        }

        /// <summary>
        /// Expected to be set before InitializeControls runs. The diameter TextChanged handlers are
        /// wired in the designer, so they can already call ValidateField while stored diameters are
        /// loaded.
        /// </summary>
        internal DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set { _Validator = value; }
        }

        #endregion

        #region Public Methode

        /// <summary>
        /// Loads the bound section into the controls. It first locks all histology panels, then
        /// applies the format layout and copies each stored answer, enabling a dependent panel only
        /// when its parent loads as yes. It then recolours the labels and finally wires the
        /// handlers. Document must be set first, because the body reads _DermaDocument without a
        /// null check. On the first call the handlers are not yet attached, so these assignments do
        /// not write back. On later calls the handlers from the earlier call are still attached,
        /// and each changed button stores its value again.
        /// </summary>
        public void InitializeControls()
        {
            // Start from a locked state. The loads below re-enable each detail panel only when its
            // stored parent answer is yes, so a false or null parent leaves its details out of
            // reach.
            _pnlAllHistoMalignesMelanom.Enabled = false;
            _pnlAllBasalkarzinomSize.Enabled = false;
            _pnlAllHistoSpinozellularesKarzinomKlassifikation.Enabled = false;
            // The whole histology group is re-enabled further down only when the stored biopsy
            // answer is true.
            grpHistopathologie.Enabled = false;

            #region DMP-582 Neue Dokumentation

            // Old reports start with the referring doctor's diagnosis group disabled, and the
            // referral answer below may enable it. Every question that only the newer format has
            // is hidden, and its document fields are left as they are.
            if (IsOldInterfaceVersion)
            {
                grpPresumptiveDiag.Enabled = false;

                _lblUeberweiserHatHKSDurchgefuehrt.Visible = false;
                _pnlUeberweiserHatHKSDurchgefuehrt.Visible = false;
                _lblAndererHautkrebs.Visible = false;
                _pnlAndererHautkrebs.Visible = false;
                _lblAndererHautkrebsDerma.Visible = false;
                _pnlAndererHautkrebsDerma.Visible = false;
                _lblSonstigerBefund.Visible = false;
                _pnlSonstigerBefund.Visible = false;
                _pnlAnzahlBiopsien.Visible = false;
                _lblAnderweitigeTherapie.Visible = false;
                _pnlAnderweitigeTherapie.Visible = false;
                _lblDerzeitKeineWeitereTherapie.Visible = false;
                _pnlDerzeitKeineWeitereTherapie.Visible = false;
                _lblAndererHautkrebsHisto.Visible = false;
                _pnlAndererHautkrebsHisto.Visible = false;
                _lblAtypischerNN.Visible = false;
                _pnlAtypischerNN.Visible = false;
                _lbljcdaNN.Visible = false;
                _pnljcdaNN.Visible = false;
                _lblAktinischeKeratose.Visible = false;
                _pnlAktinischeKeratose.Visible = false;
                _lblAndereNRHautveraenderung.Visible = false;
                _pnlAndereNRHautveraenderung.Visible = false;
            }
            else
            {
                // On the newer format the referring doctor's diagnosis stays editable whatever the
                // referral answer is.
                grpPresumptiveDiag.Enabled = true;

                // Every control hidden in the old branch is shown again. That way, loading a newer
                // document into a control that last showed an older one restores the full layout.
                _lblUeberweiserHatHKSDurchgefuehrt.Visible = true;
                _pnlUeberweiserHatHKSDurchgefuehrt.Visible = true;
                _lblAndererHautkrebs.Visible = true;
                _pnlAndererHautkrebs.Visible = true;
                _lblAndererHautkrebsDerma.Visible = true;
                _pnlAndererHautkrebsDerma.Visible = true;
                _lblSonstigerBefund.Visible = true;
                _pnlSonstigerBefund.Visible = true;
                _pnlAnzahlBiopsien.Visible = true;
                _lblAnderweitigeTherapie.Visible = true;
                _pnlAnderweitigeTherapie.Visible = true;
                _lblDerzeitKeineWeitereTherapie.Visible = true;
                _pnlDerzeitKeineWeitereTherapie.Visible = true;
                _lblAndererHautkrebsHisto.Visible = true;
                _pnlAndererHautkrebsHisto.Visible = true;
                _lblAtypischerNN.Visible = true;
                _pnlAtypischerNN.Visible = true;
                _lbljcdaNN.Visible = true;
                _pnljcdaNN.Visible = true;
                _lblAktinischeKeratose.Visible = true;
                _pnlAktinischeKeratose.Visible = true;
                _lblAndereNRHautveraenderung.Visible = true;
                _pnlAndereNRHautveraenderung.Visible = true;
            }

            #endregion

            // Each nullable answer loads into two buttons: true checks yes, false checks no, and
            // null unchecks both so the question shows as unanswered. For example, Ueberweisung =
            // false leaves yes unchecked and checks no. The same pattern repeats for every yes/no
            // field below.
            if (_DermaDocument.Ueberweisung != null)
            {
                // GetValueOrDefault(false) cannot fall back here because of the null check above,
                // so yes and no always get opposite states.
                _optReferralYes.Checked = _DermaDocument.Ueberweisung.GetValueOrDefault(false);
                _optReferralNo.Checked = !_DermaDocument.Ueberweisung.GetValueOrDefault(false);

                #region DMP-582 Neue Dokumentation

                // Old reports follow the same rule as the referral handler: the diagnosis group is
                // usable only when the stored referral is exactly true.
                if (IsOldInterfaceVersion)
                {
                    if (_DermaDocument.Ueberweisung == true)
                    {
                        grpPresumptiveDiag.Enabled = true;
                    }
                    else
                    {
                        grpPresumptiveDiag.Enabled = false;
                    }
                }

                #endregion
            }
            else
            {
                // A null referral leaves the group as the format branch set it: disabled on old
                // reports, enabled on newer ones.
                _optReferralYes.Checked = false;
                _optReferralNo.Checked = false;
            }

            #region DMP-582 Neue Dokumentation

            // This answer exists only in the newer format, so on old reports its hidden buttons
            // are not touched.
            if (!IsOldInterfaceVersion)
            {
                if (_DermaDocument.UeberweiserHatHKSDurchgefuehrt != null)
                {
                    // Same two-button mapping as the referral. For example, true checks yes and
                    // unchecks no.
                    _optUeberweiserHatHKSDurchgefuehrtYes.Checked = _DermaDocument.UeberweiserHatHKSDurchgefuehrt.GetValueOrDefault(false);
                    _optUeberweiserHatHKSDurchgefuehrtNo.Checked = !_DermaDocument.UeberweiserHatHKSDurchgefuehrt.GetValueOrDefault(false);
                }
                else
                {
                    _optUeberweiserHatHKSDurchgefuehrtYes.Checked = false;
                    _optUeberweiserHatHKSDurchgefuehrtNo.Checked = false;
                }
            }

            #endregion

            // The yes button follows the section's HasVerdachtsdiagnoseUeberweiser flag rather
            // than a nullable field, and the no button is not assigned at all. Nothing in this
            // control writes that flag.
            _optVerdachtsdiagnoseYes.Checked = _DermaDocument.HasVerdachtsdiagnoseUeberweiser;

            // The referring doctor's four diagnosis answers load on both formats, whatever the
            // referral and group state. On old reports they can end up inside a disabled group.
            if (_DermaDocument.MalignesMelanom != null)
            {
                _optMalignesMelanomYes.Checked = _DermaDocument.MalignesMelanom.GetValueOrDefault(false);
                _optMalignesMelanomNo.Checked = !_DermaDocument.MalignesMelanom.GetValueOrDefault(false);
            }
            else
            {
                _optMalignesMelanomYes.Checked = false;
                _optMalignesMelanomNo.Checked = false;
            }

            // Same yes/no/null mapping for the referring doctor's basal cell suspicion.
            if (_DermaDocument.Basalzellkarzinom != null)
            {
                _optBasalzellkarzinomYes.Checked = _DermaDocument.Basalzellkarzinom.GetValueOrDefault(false);
                _optBasalzellkarzinomNo.Checked = !_DermaDocument.Basalzellkarzinom.GetValueOrDefault(false);
            }
            else
            {
                _optBasalzellkarzinomYes.Checked = false;
                _optBasalzellkarzinomNo.Checked = false;
            }

            // Same mapping for the referring doctor's Spinozellulaeres suspicion.
            if (_DermaDocument.SpinozellulaeresKarzinom != null)
            {
                _optSpinozellularesKarzinomYes.Checked = _DermaDocument.SpinozellulaeresKarzinom.GetValueOrDefault(false);
                _optSpinozellularesKarzinomNo.Checked = !_DermaDocument.SpinozellulaeresKarzinom.GetValueOrDefault(false);
            }
            else
            {
                _optSpinozellularesKarzinomYes.Checked = false;
                _optSpinozellularesKarzinomNo.Checked = false;
            }

            // This field is asked only on the newer format but is loaded on both; on old reports
            // its buttons are hidden.
            if (_DermaDocument.VerdachtAndererHautkrebs != null)
            {
                _optNIAndererHautkrebsYes.Checked = _DermaDocument.VerdachtAndererHautkrebs.GetValueOrDefault(false);
                _optNIAndererHautkrebsNo.Checked = !_DermaDocument.VerdachtAndererHautkrebs.GetValueOrDefault(false);
            }
            else
            {
                _optNIAndererHautkrebsYes.Checked = false;
                _optNIAndererHautkrebsNo.Checked = false;
            }

            // The dermatologist's diagnosis question loads only its yes button, this time from
            // HasVerdachtsdiagnoseDerma. The no button is not assigned.
            _optVerdachtsdiagnoseDermaYes.Checked = _DermaDocument.HasVerdachtsdiagnoseDerma;

            // The dermatologist's own suspicions are stored in the Derma fields, separate from the
            // referring doctor's fields above, so the two sets never overwrite each other.
            if (_DermaDocument.MalignesMelanomDerma != null)
            {
                _optRefMalignesMelanomYes.Checked = _DermaDocument.MalignesMelanomDerma.GetValueOrDefault(false);
                _optRefMalignesMelanomNo.Checked = !_DermaDocument.MalignesMelanomDerma.GetValueOrDefault(false);
            }
            else
            {
                _optRefMalignesMelanomYes.Checked = false;
                _optRefMalignesMelanomNo.Checked = false;
            }

            // Same mapping for the dermatologist's basal cell suspicion.
            if (_DermaDocument.BasalzellkarzinomDerma != null)
            {
                _optRefBasalzellkarzinomYes.Checked = _DermaDocument.BasalzellkarzinomDerma.GetValueOrDefault(false);
                _optRefBasalzellkarzinomNo.Checked = !_DermaDocument.BasalzellkarzinomDerma.GetValueOrDefault(false);
            }
            else
            {
                _optRefBasalzellkarzinomYes.Checked = false;
                _optRefBasalzellkarzinomNo.Checked = false;
            }

            // Same mapping for the dermatologist's Spinozellulaeres suspicion.
            if (_DermaDocument.SpinozellulaeresKarzinomDerma != null)
            {
                _optRefSpinozellularesKarzinomYes.Checked = _DermaDocument.SpinozellulaeresKarzinomDerma.GetValueOrDefault(false);
                _optRefSpinozellularesKarzinomNo.Checked = !_DermaDocument.SpinozellulaeresKarzinomDerma.GetValueOrDefault(false);
            }
            else
            {
                _optRefSpinozellularesKarzinomYes.Checked = false;
                _optRefSpinozellularesKarzinomNo.Checked = false;
            }

            // Newer-format question loaded on both formats; on old reports it is hidden.
            if (_DermaDocument.VDAndererHautkrebsDerma != null)
            {
                _optAndererHautkrebsDermaYes.Checked = _DermaDocument.VDAndererHautkrebsDerma.GetValueOrDefault(false);
                _optAndererHautkrebsDermaNo.Checked = !_DermaDocument.VDAndererHautkrebsDerma.GetValueOrDefault(false);
            }
            else
            {
                _optAndererHautkrebsDermaYes.Checked = false;
                _optAndererHautkrebsDermaNo.Checked = false;
            }

            // Newer-format question loaded on both formats; on old reports it is hidden.
            if (_DermaDocument.SonstigerAbklaerungsbeduerftigerBefund != null)
            {
                _optSonstigerBefundYes.Checked = _DermaDocument.SonstigerAbklaerungsbeduerftigerBefund.GetValueOrDefault(false);
                _optSonstigerBefundNo.Checked = !_DermaDocument.SonstigerAbklaerungsbeduerftigerBefund.GetValueOrDefault(false);
            }
            else
            {
                _optSonstigerBefundYes.Checked = false;
                _optSonstigerBefundNo.Checked = false;
            }

            // Biopsy gates the histology group: true enables it, false keeps it disabled, and null
            // leaves it as disabled at the top of this method.
            if (_DermaDocument.Biopsie != null)
            {
                _optBiopsieYes.Checked = _DermaDocument.Biopsie.GetValueOrDefault(false);
                _optBiopsieNo.Checked = !_DermaDocument.Biopsie.GetValueOrDefault(false);

                if (_DermaDocument.Biopsie == true)
                {
                    grpHistopathologie.Enabled = true;
                }
                else
                {
                    grpHistopathologie.Enabled = false;
                }
            }
            else
            {
                _optBiopsieYes.Checked = false;
                _optBiopsieNo.Checked = false;
            }

            if (_DermaDocument.AnzahlBiopsien != null)
            {
                // The count is written as plain integer text; for example, 3 becomes "3". A null
                // count empties the box.
                _txtAnzahlBiopsien.Text = _DermaDocument.AnzahlBiopsien.Value.ToString();
            }
            else
            {
                _txtAnzahlBiopsien.Text = string.Empty;
            }

            // AnderweitigeTherapieOderDiagnostik
            if (_DermaDocument.AnderweitigeTherapieOderDiagnostik != null)
            {
                // Newer-format follow-up answer, loaded with the same two-button mapping on both
                // formats.
                _optAnderweitigeTherapieYes.Checked = _DermaDocument.AnderweitigeTherapieOderDiagnostik.GetValueOrDefault(false);
                _optAnderweitigeTherapieNo.Checked = !_DermaDocument.AnderweitigeTherapieOderDiagnostik.GetValueOrDefault(false);
            }
            else
            {
                _optAnderweitigeTherapieYes.Checked = false;
                _optAnderweitigeTherapieNo.Checked = false;
            }

            // DerzeitKeineWeitereTherapieOderDiagnostik
            if (_DermaDocument.DerzeitKeineWeitereTherapieOderDiagnostik != null)
            {
                // Newer-format follow-up answer, loaded with the same two-button mapping on both
                // formats.
                _optDerzeitKeineWeitereTherapieYes.Checked = _DermaDocument.DerzeitKeineWeitereTherapieOderDiagnostik.GetValueOrDefault(false);
                _optDerzeitKeineWeitereTherapieNo.Checked = !_DermaDocument.DerzeitKeineWeitereTherapieOderDiagnostik.GetValueOrDefault(false);
            }
            else
            {
                _optDerzeitKeineWeitereTherapieYes.Checked = false;
                _optDerzeitKeineWeitereTherapieNo.Checked = false;
            }

            if (_DermaDocument.HistoMalignesMelanom != null)
            {
                // The histology findings load even when biopsy is not true; the group simply stays
                // disabled then.
                _optHistoMalignesMelanomYes.Checked = _DermaDocument.HistoMalignesMelanom.GetValueOrDefault(false);
                _optHistoMalignesMelanomNo.Checked = !_DermaDocument.HistoMalignesMelanom.GetValueOrDefault(false);

                // The details are restored only when the finding is yes. The detail panel is
                // enabled as well, so the stored details can be edited.
                if (_optHistoMalignesMelanomYes.Checked)
                {
                    _pnlAllHistoMalignesMelanom.Enabled = true;

                    // Each classification button reads its own field. The classification handler
                    // stores the chosen one as true and the other as null, so null here means not
                    // chosen.
                    if (_DermaDocument.MelanomInSitu != null)
                    {
                        _optMelanomaInSitu.Checked = _DermaDocument.MelanomInSitu.GetValueOrDefault(false);
                    }
                    else
                    {
                        _optMelanomaInSitu.Checked = false;
                    }

                    if (_DermaDocument.MelanomInvasiv != null)
                    {
                        _optInvasivesMelanom.Checked = _DermaDocument.MelanomInvasiv.GetValueOrDefault(false);
                    }
                    else
                    {
                        _optInvasivesMelanom.Checked = false;
                    }

                    // Only an existing thickness band is mapped; a null band unchecks all four
                    // below.
                    if (_DermaDocument.MelanomSize != null)
                    {
                        // Each case checks exactly one band and unchecks the other three. For
                        // example, One_Two checks only the 1,01 - 2 mm button, so no earlier
                        // choice survives.
                        switch (_DermaDocument.MelanomSize)
                        {
                            case HksMelanomSize.Smaller_1:
                                _optSmallerOne.Checked = true;
                                _optOneToTwo.Checked = false;
                                _optTwoToFour.Checked = false;
                                _optGreaterFour.Checked = false;
                                break;
                            case HksMelanomSize.One_Two:
                                _optSmallerOne.Checked = false;
                                _optOneToTwo.Checked = true;
                                _optTwoToFour.Checked = false;
                                _optGreaterFour.Checked = false;
                                break;
                            case HksMelanomSize.Two_Four:
                                _optSmallerOne.Checked = false;
                                _optOneToTwo.Checked = false;
                                _optTwoToFour.Checked = true;
                                _optGreaterFour.Checked = false;
                                break;
                            case HksMelanomSize.Bigger_4:
                                _optSmallerOne.Checked = false;
                                _optOneToTwo.Checked = false;
                                _optTwoToFour.Checked = false;
                                _optGreaterFour.Checked = true;
                                break;
                        }
                    }
                    else
                    {
                        _optSmallerOne.Checked = false;
                        _optOneToTwo.Checked = false;
                        _optTwoToFour.Checked = false;
                        _optGreaterFour.Checked = false;
                    }
                }
            }
            else
            {
                _optHistoMalignesMelanomYes.Checked = false;
                _optHistoMalignesMelanomNo.Checked = false;
            }

            if (_DermaDocument.HistoBasalkarzinom != null)
            {
                // Basal cell histology: its yes button drives the diameter panel in the same way
                // as the melanoma block above.
                _optHistoBasalzellkarzinomYes.Checked = _DermaDocument.HistoBasalkarzinom.GetValueOrDefault(false);
                _optHistoBasalzellkarzinomNo.Checked = !_DermaDocument.HistoBasalkarzinom.GetValueOrDefault(false);

                // Reading the yes button gives the same result as reading the field, because yes
                // was just checked exactly when the field is true.
                if (_optHistoBasalzellkarzinomYes.Checked)
                {
                    _pnlAllBasalkarzinomSize.Enabled = true;

                    // A null diameter leaves the box text unchanged; on the first load that is the
                    // designer's empty text.
                    if (_DermaDocument.BasalkarzinomHorizontalDiameter != null)
                    {
                        // Assigning Text raises the TextChanged handler wired in the designer,
                        // even on the first load. That handler parses the text back, stores it and
                        // calls Validator. ToString uses the current culture, the same one
                        // decimal.TryParse reads with. For example, 12.5 shows as "12,5" under a
                        // German culture and parses back to 12.5.
                        _txtTumordurchmesserHor.Text = _DermaDocument.BasalkarzinomHorizontalDiameter.GetValueOrDefault(0).ToString();
                    }

                    if (_DermaDocument.BasalkarzinomVerticalDiameter != null)
                    {
                        _txtTumordurchmesserVert.Text = _DermaDocument.BasalkarzinomVerticalDiameter.GetValueOrDefault(0).ToString();
                    }
                }
            }
            else
            {
                _optHistoBasalzellkarzinomYes.Checked = false;
                _optHistoBasalzellkarzinomNo.Checked = false;
            }

            if (_DermaDocument.HistoSpinozellulaeresKarzinom != null)
            {
                // Spinozellulaeres histology: its yes button drives the classification and grading
                // panel.
                _optHistoSpinozellularesKarzinomYes.Checked = _DermaDocument.HistoSpinozellulaeresKarzinom.GetValueOrDefault(false);
                _optHistoSpinozellularesKarzinomNo.Checked = !_DermaDocument.HistoSpinozellulaeresKarzinom.GetValueOrDefault(false);

                if (_optHistoSpinozellularesKarzinomYes.Checked)
                {
                    _pnlAllHistoSpinozellularesKarzinomKlassifikation.Enabled = true;

                    // As with melanoma, only the chosen classification is stored as true and the
                    // other as null, so each button takes its own field directly.
                    if (_DermaDocument.KarzinomInSitu != null)
                    {
                        _optKarzinomaInSitu.Checked = _DermaDocument.KarzinomInSitu.GetValueOrDefault(false);
                    }
                    else
                    {
                        _optKarzinomaInSitu.Checked = false;
                    }
                    if (_DermaDocument.KarzinomInvasiv != null)
                    {
                        _optInvasivesKarzinom.Checked = _DermaDocument.KarzinomInvasiv.GetValueOrDefault(false);
                    }
                    else
                    {
                        _optInvasivesKarzinom.Checked = false;
                    }

                    if (_DermaDocument.KarzinomSize != null)
                    {
                        // The five grades map one to one to the buttons Gx and G1 to G4. Every
                        // button is assigned, so only the stored grade stays checked.
                        switch (_DermaDocument.KarzinomSize)
                        {
                            case HksKarzinomSize.Gx:
                                _optGx.Checked = true;
                                _optG1.Checked = false;
                                _optG2.Checked = false;
                                _optG3.Checked = false;
                                _optG4.Checked = false;
                                break;
                            case HksKarzinomSize.G1:
                                _optGx.Checked = false;
                                _optG1.Checked = true;
                                _optG2.Checked = false;
                                _optG3.Checked = false;
                                _optG4.Checked = false;
                                break;
                            case HksKarzinomSize.G2:
                                _optGx.Checked = false;
                                _optG1.Checked = false;
                                _optG2.Checked = true;
                                _optG3.Checked = false;
                                _optG4.Checked = false;
                                break;
                            case HksKarzinomSize.G3:
                                _optGx.Checked = false;
                                _optG1.Checked = false;
                                _optG2.Checked = false;
                                _optG3.Checked = true;
                                _optG4.Checked = false;
                                break;
                            case HksKarzinomSize.G4:
                                _optGx.Checked = false;
                                _optG1.Checked = false;
                                _optG2.Checked = false;
                                _optG3.Checked = false;
                                _optG4.Checked = true;
                                break;
                        }
                    }
                    else
                    {
                        // No stored grade unchecks all five.
                        _optGx.Checked = false;
                        _optG1.Checked = false;
                        _optG2.Checked = false;
                        _optG3.Checked = false;
                        _optG4.Checked = false;
                    }
                }
            }
            else
            {
                _optHistoSpinozellularesKarzinomYes.Checked = false;
                _optHistoSpinozellularesKarzinomNo.Checked = false;
            }

            // HistoAndererHautkrebs - Anderer Hautkrebs
            if (_DermaDocument.HistoAndererHautkrebs != null)
            {
                // These histology answers exist only in the newer format. They are loaded on both
                // formats, but on old reports their controls are hidden and the values are only
                // held.
                _optAndererHautkrebsHistoYes.Checked = _DermaDocument.HistoAndererHautkrebs.GetValueOrDefault(false);
                _optAndererHautkrebsHistoNo.Checked = !_DermaDocument.HistoAndererHautkrebs.GetValueOrDefault(false);
            }
            else
            {
                _optAndererHautkrebsHistoYes.Checked = false;
                _optAndererHautkrebsHistoNo.Checked = false;
            }

            // HistoAtypischerNN - Atypischer Nävuszellnävus
            if (_DermaDocument.HistoAtypischerNN != null)
            {
                // Same yes/no/null mapping as the other histology answers.
                _optAtypischerNNYes.Checked = _DermaDocument.HistoAtypischerNN.GetValueOrDefault(false);
                _optAtypischerNNNo.Checked = !_DermaDocument.HistoAtypischerNN.GetValueOrDefault(false);
            }
            else
            {
                _optAtypischerNNYes.Checked = false;
                _optAtypischerNNNo.Checked = false;
            }

            // HistoJcdAtypischerNN - jcda-Nävuszellnävus
            if (_DermaDocument.HistoJcdAtypischerNN != null)
            {
                // Same yes/no/null mapping as the other histology answers.
                _optjcdaNNYes.Checked = _DermaDocument.HistoJcdAtypischerNN.GetValueOrDefault(false);
                _optjcdaNNNo.Checked = !_DermaDocument.HistoJcdAtypischerNN.GetValueOrDefault(false);
            }
            else
            {
                _optjcdaNNYes.Checked = false;
                _optjcdaNNNo.Checked = false;
            }

            // HistoAktinischeKeratose - Aktinische Keratose
            if (_DermaDocument.HistoAktinischeKeratose != null)
            {
                // Same yes/no/null mapping as the other histology answers.
                _optAktinischeKeratoseYes.Checked = _DermaDocument.HistoAktinischeKeratose.GetValueOrDefault(false);
                _optAktinischeKeratoseNo.Checked = !_DermaDocument.HistoAktinischeKeratose.GetValueOrDefault(false);
            }
            else
            {
                _optAktinischeKeratoseYes.Checked = false;
                _optAktinischeKeratoseNo.Checked = false;
            }

            // HistoAndereNRHautveraenderung - Andere hier nicht relevante Hautveränderung
            if (_DermaDocument.HistoAndereNRHautveraenderung != null)
            {
                // Same yes/no/null mapping as the other histology answers.
                _optAndereNRHautveraenderungYes.Checked = _DermaDocument.HistoAndereNRHautveraenderung.GetValueOrDefault(false);
                _optAndereNRHautveraenderungNo.Checked = !_DermaDocument.HistoAndereNRHautveraenderung.GetValueOrDefault(false);
            }
            else
            {
                _optAndereNRHautveraenderungYes.Checked = false;
                _optAndereNRHautveraenderungNo.Checked = false;
            }

            // Label colours are computed from the state just loaded, before any handler is
            // attached by this call.
            ValidateMandatoryFields();

            // Wiring comes last, so the first load neither writes the just-read values back
            // through the handlers nor calls Validator for each one. The designer-wired diameter
            // handlers are the exception.
            InitializeEvents();
        }

        #endregion

        #region Events

        /// <summary>
        /// Connects each answer control to its handler. Each subscription is removed and then
        /// added, and removing a delegate that is not attached does nothing, so repeated calls
        /// leave every handler attached exactly once. Both buttons of a pair share one handler,
        /// which reads both buttons rather than the sender. So whichever run comes last when a
        /// choice moves from yes to no stores the settled answer.
        /// </summary>
        private void InitializeEvents()
        {
            _optBasalzellkarzinomYes.CheckedChanged -= new EventHandler(_optBasalzellkarzinom_CheckedChanged);
            _optMalignesMelanomNo.CheckedChanged -= new EventHandler(_optMalignesMelanom_CheckedChanged);
            _optMalignesMelanomYes.CheckedChanged -= new EventHandler(_optMalignesMelanom_CheckedChanged);
            _optReferralNo.CheckedChanged -= new EventHandler(_optReferral_CheckedChanged);
            _optReferralYes.CheckedChanged -= new EventHandler(_optReferral_CheckedChanged);
            _optRefMalignesMelanomNo.CheckedChanged -= new EventHandler(_optRefMalignesMelanom_CheckedChanged);
            _optRefMalignesMelanomYes.CheckedChanged -= new EventHandler(_optRefMalignesMelanom_CheckedChanged);
            _optSpinozellularesKarzinomNo.CheckedChanged -= new EventHandler(_optSpinozellularesKarzinom_CheckedChanged);
            _optSpinozellularesKarzinomYes.CheckedChanged -= new EventHandler(_optSpinozellularesKarzinom_CheckedChanged);
            _optBasalzellkarzinomNo.CheckedChanged -= new EventHandler(_optBasalzellkarzinom_CheckedChanged);
            _optBiopsieYes.CheckedChanged -= new EventHandler(_optBiopsie_CheckedChanged);
            _optRefSpinozellularesKarzinomNo.CheckedChanged -= new EventHandler(_optRefSpinozellularesKarzinom_CheckedChanged);
            _optRefSpinozellularesKarzinomYes.CheckedChanged -= new EventHandler(_optRefSpinozellularesKarzinom_CheckedChanged);
            _optRefBasalzellkarzinomNo.CheckedChanged -= new EventHandler(_optRefBasalzellkarzinom_CheckedChanged);
            _optRefBasalzellkarzinomYes.CheckedChanged -= new EventHandler(_optRefBasalzellkarzinom_CheckedChanged);
            _optHistoBasalzellkarzinomNo.CheckedChanged -= new EventHandler(_optHistoBasalzellkarzinom_CheckedChanged);
            _optHistoBasalzellkarzinomYes.CheckedChanged -= new EventHandler(_optHistoBasalzellkarzinom_CheckedChanged);
            _optHistoMalignesMelanomNo.CheckedChanged -= new EventHandler(_optHistoMalignesMelanom_CheckedChanged);
            _optHistoMalignesMelanomYes.CheckedChanged -= new EventHandler(_optHistoMalignesMelanom_CheckedChanged);
            _optBiopsieNo.CheckedChanged -= new EventHandler(_optBiopsie_CheckedChanged);
            _optHistoSpinozellularesKarzinomYes.CheckedChanged -= new EventHandler(_optHistoSpinozellularesKarzinom_CheckedChanged);
            _optHistoSpinozellularesKarzinomNo.CheckedChanged -= new EventHandler(_optHistoSpinozellularesKarzinom_CheckedChanged);
            _optMelanomaInSitu.CheckedChanged -= new EventHandler(_optHistoMalignesMelanomKlassifikation_CheckedChanged);
            _optInvasivesMelanom.CheckedChanged -= new EventHandler(_optHistoMalignesMelanomKlassifikation_CheckedChanged);
            _optSmallerOne.CheckedChanged -= new EventHandler(_optHistoMalignesMelanomSize_CheckedChanged);
            _optOneToTwo.CheckedChanged -= new EventHandler(_optHistoMalignesMelanomSize_CheckedChanged);
            _optTwoToFour.CheckedChanged -= new EventHandler(_optHistoMalignesMelanomSize_CheckedChanged);
            _optGreaterFour.CheckedChanged -= new EventHandler(_optHistoMalignesMelanomSize_CheckedChanged);
            _optKarzinomaInSitu.CheckedChanged -= new EventHandler(_optHistoSpinozellularesKarzinomKlassifikation_CheckedChanged);
            _optInvasivesKarzinom.CheckedChanged -= new EventHandler(_optHistoSpinozellularesKarzinomKlassifikation_CheckedChanged);
            _optGx.CheckedChanged -= new EventHandler(_optHistoSpinozellularesKarzinomGrading_CheckedChanged);
            _optG1.CheckedChanged -= new EventHandler(_optHistoSpinozellularesKarzinomGrading_CheckedChanged);
            _optG2.CheckedChanged -= new EventHandler(_optHistoSpinozellularesKarzinomGrading_CheckedChanged);
            _optG3.CheckedChanged -= new EventHandler(_optHistoSpinozellularesKarzinomGrading_CheckedChanged);
            _optG4.CheckedChanged -= new EventHandler(_optHistoSpinozellularesKarzinomGrading_CheckedChanged);

            // Core questions are wired on both formats, after their old subscriptions were removed
            // above.
            _optBasalzellkarzinomYes.CheckedChanged += new EventHandler(_optBasalzellkarzinom_CheckedChanged);
            _optMalignesMelanomNo.CheckedChanged += new EventHandler(_optMalignesMelanom_CheckedChanged);
            _optMalignesMelanomYes.CheckedChanged += new EventHandler(_optMalignesMelanom_CheckedChanged);
            _optReferralNo.CheckedChanged += new EventHandler(_optReferral_CheckedChanged);
            _optReferralYes.CheckedChanged += new EventHandler(_optReferral_CheckedChanged);
            _optRefMalignesMelanomNo.CheckedChanged += new EventHandler(_optRefMalignesMelanom_CheckedChanged);
            _optRefMalignesMelanomYes.CheckedChanged += new EventHandler(_optRefMalignesMelanom_CheckedChanged);
            _optSpinozellularesKarzinomNo.CheckedChanged += new EventHandler(_optSpinozellularesKarzinom_CheckedChanged);
            _optSpinozellularesKarzinomYes.CheckedChanged += new EventHandler(_optSpinozellularesKarzinom_CheckedChanged);
            _optBasalzellkarzinomNo.CheckedChanged += new EventHandler(_optBasalzellkarzinom_CheckedChanged);
            _optBiopsieYes.CheckedChanged += new EventHandler(_optBiopsie_CheckedChanged);
            _optRefSpinozellularesKarzinomNo.CheckedChanged += new EventHandler(_optRefSpinozellularesKarzinom_CheckedChanged);
            _optRefSpinozellularesKarzinomYes.CheckedChanged += new EventHandler(_optRefSpinozellularesKarzinom_CheckedChanged);
            _optRefBasalzellkarzinomNo.CheckedChanged += new EventHandler(_optRefBasalzellkarzinom_CheckedChanged);
            _optRefBasalzellkarzinomYes.CheckedChanged += new EventHandler(_optRefBasalzellkarzinom_CheckedChanged);
            _optHistoBasalzellkarzinomNo.CheckedChanged += new EventHandler(_optHistoBasalzellkarzinom_CheckedChanged);
            _optHistoBasalzellkarzinomYes.CheckedChanged += new EventHandler(_optHistoBasalzellkarzinom_CheckedChanged);
            _optHistoMalignesMelanomNo.CheckedChanged += new EventHandler(_optHistoMalignesMelanom_CheckedChanged);
            _optHistoMalignesMelanomYes.CheckedChanged += new EventHandler(_optHistoMalignesMelanom_CheckedChanged);
            _optBiopsieNo.CheckedChanged += new EventHandler(_optBiopsie_CheckedChanged);
            _optHistoSpinozellularesKarzinomYes.CheckedChanged += new EventHandler(_optHistoSpinozellularesKarzinom_CheckedChanged);
            _optHistoSpinozellularesKarzinomNo.CheckedChanged += new EventHandler(_optHistoSpinozellularesKarzinom_CheckedChanged);
            _optMelanomaInSitu.CheckedChanged += new EventHandler(_optHistoMalignesMelanomKlassifikation_CheckedChanged);
            _optInvasivesMelanom.CheckedChanged += new EventHandler(_optHistoMalignesMelanomKlassifikation_CheckedChanged);
            _optSmallerOne.CheckedChanged += new EventHandler(_optHistoMalignesMelanomSize_CheckedChanged);
            _optOneToTwo.CheckedChanged += new EventHandler(_optHistoMalignesMelanomSize_CheckedChanged);
            _optTwoToFour.CheckedChanged += new EventHandler(_optHistoMalignesMelanomSize_CheckedChanged);
            _optGreaterFour.CheckedChanged += new EventHandler(_optHistoMalignesMelanomSize_CheckedChanged);
            _optKarzinomaInSitu.CheckedChanged += new EventHandler(_optHistoSpinozellularesKarzinomKlassifikation_CheckedChanged);
            _optInvasivesKarzinom.CheckedChanged += new EventHandler(_optHistoSpinozellularesKarzinomKlassifikation_CheckedChanged);
            _optGx.CheckedChanged += new EventHandler(_optHistoSpinozellularesKarzinomGrading_CheckedChanged);
            _optG1.CheckedChanged += new EventHandler(_optHistoSpinozellularesKarzinomGrading_CheckedChanged);
            _optG2.CheckedChanged += new EventHandler(_optHistoSpinozellularesKarzinomGrading_CheckedChanged);
            _optG3.CheckedChanged += new EventHandler(_optHistoSpinozellularesKarzinomGrading_CheckedChanged);
            _optG4.CheckedChanged += new EventHandler(_optHistoSpinozellularesKarzinomGrading_CheckedChanged);

            #region DMP-582 Neue Dokumentation

            // The newer-only questions get handlers only on the newer format. On an old report
            // this call does not attach them, so the hidden fields are not changed through these
            // buttons.
            if (!IsOldInterfaceVersion)
            {
                // Same remove-then-add pattern as above, so repeated loads of newer documents do
                // not stack handlers.
                _optUeberweiserHatHKSDurchgefuehrtYes.CheckedChanged -= new EventHandler(_optUeberweiserHatHKSDurchgefuehrt_CheckedChanged);
                _optUeberweiserHatHKSDurchgefuehrtNo.CheckedChanged -= new EventHandler(_optUeberweiserHatHKSDurchgefuehrt_CheckedChanged);
                _optNIAndererHautkrebsYes.CheckedChanged -= new EventHandler(_optNIAndererHautkrebs_CheckedChanged);
                _optNIAndererHautkrebsNo.CheckedChanged -= new EventHandler(_optNIAndererHautkrebs_CheckedChanged);
                _optAndererHautkrebsDermaYes.CheckedChanged -= new EventHandler(_optAndererHautkrebsDerma_CheckedChanged);
                _optAndererHautkrebsDermaNo.CheckedChanged -= new EventHandler(_optAndererHautkrebsDerma_CheckedChanged);
                _optSonstigerBefundYes.CheckedChanged -= new EventHandler(_optSonstigerBefund_CheckedChanged);
                _optSonstigerBefundNo.CheckedChanged -= new EventHandler(_optSonstigerBefund_CheckedChanged);
                _txtAnzahlBiopsien.TextChanged -= new EventHandler(_txtAnzahlBiopsien_TextChanged);
                _optAnderweitigeTherapieYes.CheckedChanged -= new EventHandler(_optAnderweitigeTherapie_CheckedChanged);
                _optAnderweitigeTherapieNo.CheckedChanged -= new EventHandler(_optAnderweitigeTherapie_CheckedChanged);
                _optDerzeitKeineWeitereTherapieYes.CheckedChanged -= new EventHandler(_optDerzeitKeineWeitereTherapie_CheckedChanged);
                _optDerzeitKeineWeitereTherapieNo.CheckedChanged -= new EventHandler(_optDerzeitKeineWeitereTherapie_CheckedChanged);
                _optAndererHautkrebsHistoYes.CheckedChanged -= new EventHandler(_optAndererHautkrebsHisto_CheckedChanged);
                _optAndererHautkrebsHistoNo.CheckedChanged -= new EventHandler(_optAndererHautkrebsHisto_CheckedChanged);
                _optAtypischerNNYes.CheckedChanged -= new EventHandler(_optAtypischerNN_CheckedChanged);
                _optAtypischerNNNo.CheckedChanged -= new EventHandler(_optAtypischerNN_CheckedChanged);
                _optjcdaNNYes.CheckedChanged -= new EventHandler(_optjcdaNN_CheckedChanged);
                _optjcdaNNNo.CheckedChanged -= new EventHandler(_optjcdaNN_CheckedChanged);
                _optAktinischeKeratoseYes.CheckedChanged -= new EventHandler(_optAktinischeKeratose_CheckedChanged);
                _optAktinischeKeratoseNo.CheckedChanged -= new EventHandler(_optAktinischeKeratose_CheckedChanged);
                _optAndereNRHautveraenderungYes.CheckedChanged -= new EventHandler(_optAndereNRHautveraenderung_CheckedChanged);
                _optAndereNRHautveraenderungNo.CheckedChanged -= new EventHandler(_optAndereNRHautveraenderung_CheckedChanged);

                // The biopsy count box is included here, so on old reports typing a count does not
                // update AnzahlBiopsien.
                _optUeberweiserHatHKSDurchgefuehrtYes.CheckedChanged += new EventHandler(_optUeberweiserHatHKSDurchgefuehrt_CheckedChanged);
                _optUeberweiserHatHKSDurchgefuehrtNo.CheckedChanged += new EventHandler(_optUeberweiserHatHKSDurchgefuehrt_CheckedChanged);
                _optNIAndererHautkrebsYes.CheckedChanged += new EventHandler(_optNIAndererHautkrebs_CheckedChanged);
                _optNIAndererHautkrebsNo.CheckedChanged += new EventHandler(_optNIAndererHautkrebs_CheckedChanged);
                _optAndererHautkrebsDermaYes.CheckedChanged += new EventHandler(_optAndererHautkrebsDerma_CheckedChanged);
                _optAndererHautkrebsDermaNo.CheckedChanged += new EventHandler(_optAndererHautkrebsDerma_CheckedChanged);
                _optSonstigerBefundYes.CheckedChanged += new EventHandler(_optSonstigerBefund_CheckedChanged);
                _optSonstigerBefundNo.CheckedChanged += new EventHandler(_optSonstigerBefund_CheckedChanged);
                _txtAnzahlBiopsien.TextChanged += new EventHandler(_txtAnzahlBiopsien_TextChanged);
                _optAnderweitigeTherapieYes.CheckedChanged += new EventHandler(_optAnderweitigeTherapie_CheckedChanged);
                _optAnderweitigeTherapieNo.CheckedChanged += new EventHandler(_optAnderweitigeTherapie_CheckedChanged);
                _optDerzeitKeineWeitereTherapieYes.CheckedChanged += new EventHandler(_optDerzeitKeineWeitereTherapie_CheckedChanged);
                _optDerzeitKeineWeitereTherapieNo.CheckedChanged += new EventHandler(_optDerzeitKeineWeitereTherapie_CheckedChanged);
                _optAndererHautkrebsHistoYes.CheckedChanged += new EventHandler(_optAndererHautkrebsHisto_CheckedChanged);
                _optAndererHautkrebsHistoNo.CheckedChanged += new EventHandler(_optAndererHautkrebsHisto_CheckedChanged);
                _optAtypischerNNYes.CheckedChanged += new EventHandler(_optAtypischerNN_CheckedChanged);
                _optAtypischerNNNo.CheckedChanged += new EventHandler(_optAtypischerNN_CheckedChanged);
                _optjcdaNNYes.CheckedChanged += new EventHandler(_optjcdaNN_CheckedChanged);
                _optjcdaNNNo.CheckedChanged += new EventHandler(_optjcdaNN_CheckedChanged);
                _optAktinischeKeratoseYes.CheckedChanged += new EventHandler(_optAktinischeKeratose_CheckedChanged);
                _optAktinischeKeratoseNo.CheckedChanged += new EventHandler(_optAktinischeKeratose_CheckedChanged);
                _optAndereNRHautveraenderungYes.CheckedChanged += new EventHandler(_optAndereNRHautveraenderung_CheckedChanged);
                _optAndereNRHautveraenderungNo.CheckedChanged += new EventHandler(_optAndereNRHautveraenderung_CheckedChanged);
            }

            #endregion

            // The two diagnosis-present questions are wired on both formats. Their handlers store
            // nothing and only recolour labels.
            _optVerdachtsdiagnoseYes.CheckedChanged -= new EventHandler(_optVerdachtsdiagnose_CheckedChanged);
            _optVerdachtsdiagnoseNo.CheckedChanged -= new EventHandler(_optVerdachtsdiagnose_CheckedChanged);
            _optVerdachtsdiagnoseDermaYes.CheckedChanged -= new EventHandler(_optVerdachtsdiagnoseDerma_CheckedChanged);
            _optVerdachtsdiagnoseDermaNo.CheckedChanged -= new EventHandler(_optVerdachtsdiagnoseDerma_CheckedChanged);

            // Re-added after removal, so each of the four buttons ends up with one subscription.
            _optVerdachtsdiagnoseYes.CheckedChanged += new EventHandler(_optVerdachtsdiagnose_CheckedChanged);
            _optVerdachtsdiagnoseNo.CheckedChanged += new EventHandler(_optVerdachtsdiagnose_CheckedChanged);
            _optVerdachtsdiagnoseDermaYes.CheckedChanged += new EventHandler(_optVerdachtsdiagnoseDerma_CheckedChanged);
            _optVerdachtsdiagnoseDermaNo.CheckedChanged += new EventHandler(_optVerdachtsdiagnoseDerma_CheckedChanged);

        }

        /// <summary>
        /// Recolours every question label. MANDATORY_COLOR marks a required question that is still
        /// unanswered; NON_MANDATORY_COLOR marks one that is answered or not required in the
        /// current state. A yes/no question counts as answered when either of its buttons is
        /// checked. The method reads only controls and the two diagnosis flags and writes only
        /// colours, so every handler can call it after a change. It neither writes the section nor
        /// calls Validator.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            // Read once into a local, because the property repeats the DmpUtilities check on every
            // access and several branches below need it.
            bool isOldInterfaceVersion = IsOldInterfaceVersion;

            // Ueberweisung
            if (_optReferralYes.Checked || _optReferralNo.Checked)
            {
                // The referral question is required on both formats.
                _lblReferral.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
            {
                _lblReferral.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }

            // On older reports, the referring doctor's diagnosis questions are required only when
            // the referral answer is yes. Otherwise their labels are shown in the normal colour.
            if (isOldInterfaceVersion)
            {
                // DMP-582 Neue Dokumentation

                if (_optReferralYes.Checked)
                {
                    // MalignesMelanom
                    if (_optMalignesMelanomYes.Checked || _optMalignesMelanomNo.Checked)
                    {
                        // Example: with referral yes, melanoma no and basal cell unanswered, the
                        // melanoma label gets the normal colour and the basal cell label the
                        // mandatory colour.
                        _lblMalignesMelanom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblMalignesMelanom.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }

                    // Basalzellkarzinom
                    if (_optBasalzellkarzinomYes.Checked || _optBasalzellkarzinomNo.Checked)
                    {
                        _lblBasalzellkarzinom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblBasalzellkarzinom.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }

                    // Spinozelluläres Karzinom
                    if (_optSpinozellularesKarzinomYes.Checked || _optSpinozellularesKarzinomNo.Checked)
                    {
                        _lblSpinozellularesKarzinom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblSpinozellularesKarzinom.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                }
                else
                {
                    // Without a yes referral the three questions are never flagged, which matches
                    // their disabled group.
                    _lblMalignesMelanom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    _lblBasalzellkarzinom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    _lblSpinozellularesKarzinom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
            }
            else
            {
                // DMP-582 Neue Dokumentation

                // UeberweiserHatHKSDurchgefuehrt
                if (_optUeberweiserHatHKSDurchgefuehrtYes.Checked || _optUeberweiserHatHKSDurchgefuehrtNo.Checked)
                {
                    // On the newer format, whether the referring doctor performed the screening is
                    // required in its own right.
                    _lblUeberweiserHatHKSDurchgefuehrt.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblUeberweiserHatHKSDurchgefuehrt.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

                // The referring doctor's diagnosis-present question is itself required on the
                // newer format only.
                if (_optVerdachtsdiagnoseYes.Checked || _optVerdachtsdiagnoseNo.Checked)
                {
                    _lblVerdachtsdiagnose.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblVerdachtsdiagnose.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

                // The four diagnosis answers become required when either the yes button is checked
                // or the section flag is set. So a flag that is already true keeps them required
                // even while the yes button is unchecked.
                if (_optVerdachtsdiagnoseYes.Checked || _DermaDocument.HasVerdachtsdiagnoseUeberweiser)
                {
                    // MalignesMelanom
                    if (_optMalignesMelanomYes.Checked || _optMalignesMelanomNo.Checked)
                    {
                        // Example: with yes checked and melanoma answered no, this label returns
                        // to the normal colour.
                        _lblMalignesMelanom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblMalignesMelanom.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }

                    // Basalzellkarzinom
                    if (_optBasalzellkarzinomYes.Checked || _optBasalzellkarzinomNo.Checked)
                    {
                        _lblBasalzellkarzinom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblBasalzellkarzinom.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }

                    // Spinozelluläres Karzinom
                    if (_optSpinozellularesKarzinomYes.Checked || _optSpinozellularesKarzinomNo.Checked)
                    {
                        _lblSpinozellularesKarzinom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblSpinozellularesKarzinom.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }

                    // AndererHautkrebs
                    if (_optNIAndererHautkrebsYes.Checked || _optNIAndererHautkrebsNo.Checked)
                    {
                        // "Other skin cancer" is part of the required set only on the newer
                        // format, since only this branch checks it.
                        _lblAndererHautkrebs.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblAndererHautkrebs.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                }
                else
                {
                    // With no diagnosis present, none of the four is flagged, even if unanswered.
                    _lblMalignesMelanom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    _lblBasalzellkarzinom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    _lblSpinozellularesKarzinom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    _lblAndererHautkrebs.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
            }

            // The dermatologist's diagnosis-present question is required on both formats.
            if (_optVerdachtsdiagnoseDermaYes.Checked || _optVerdachtsdiagnoseDermaNo.Checked)
            {
                _lblVerdachtsdiagnoseDerma.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
            {
                _lblVerdachtsdiagnoseDerma.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }

            // Same yes-button-or-flag rule as for the referring doctor, this time using
            // HasVerdachtsdiagnoseDerma.
            if (_optVerdachtsdiagnoseDermaYes.Checked || _DermaDocument.HasVerdachtsdiagnoseDerma)
            {
                // RefMalignesMelanom
                if (_optRefMalignesMelanomYes.Checked || _optRefMalignesMelanomNo.Checked)
                {
                    // Each dermatologist suspicion clears its flag once either button is checked.
                    _lblRefMalignesMelanom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblRefMalignesMelanom.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

                // RefBasalzellkarzinom
                if (_optRefBasalzellkarzinomYes.Checked || _optRefBasalzellkarzinomNo.Checked)
                {
                    _lblRefBasalzellkarzinom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblRefBasalzellkarzinom.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

                // RefSpinozellularesKarzinom
                if (_optRefSpinozellularesKarzinomYes.Checked || _optRefSpinozellularesKarzinomNo.Checked)
                {
                    _lblRefSpinozellularesKarzinom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblRefSpinozellularesKarzinom.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

                // The newer-only dermatologist questions are checked on the newer format alone; on
                // old reports their hidden labels keep whatever colour they had.
                if (!isOldInterfaceVersion)
                {
                    // DMP-582 Neue Dokumentation

                    // AndererHautkrebsDerma
                    if (_optAndererHautkrebsDermaYes.Checked || _optAndererHautkrebsDermaNo.Checked)
                    {
                        _lblAndererHautkrebsDerma.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblAndererHautkrebsDerma.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }

                    // SonstigerBefund
                    if (_optSonstigerBefundYes.Checked || _optSonstigerBefundNo.Checked)
                    {
                        _lblSonstigerBefund.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblSonstigerBefund.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                }
            }

            // Biopsie
            if (_optBiopsieYes.Checked || _optBiopsieNo.Checked)
            {
                // The biopsy question is required on both formats.
                _lblBiopsie.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
            {
                _lblBiopsie.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }

            // AnderweitigeTherapieOderDiagnostik und DerzeitKeineWeitereTherapieOderDiagnostik
            if ((_optAnderweitigeTherapieYes.Checked && !_optDerzeitKeineWeitereTherapieNo.Checked)
                || (_optDerzeitKeineWeitereTherapieYes.Checked && !_optAnderweitigeTherapieNo.Checked))
            {
                // The two follow-up questions are flagged together when one is yes and the other
                // has not been answered no. Examples: other therapy yes with no-further-therapy
                // unanswered flags both; other therapy yes with no-further-therapy no clears both;
                // both yes flags both; neither answered flags neither. This runs on both formats,
                // although the labels are hidden on old reports.
                _lblAnderweitigeTherapie.ForeColor = DmpUtilities.MANDATORY_COLOR;
                _lblDerzeitKeineWeitereTherapie.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                _lblAnderweitigeTherapie.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                _lblDerzeitKeineWeitereTherapie.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }

            // The histology questions count only after a biopsy. When no biopsy is recorded, their
            // labels are shown in the normal colour.
            if (_optBiopsieYes.Checked)
            {
                // After a yes biopsy, the biopsy count is required on the newer format. Text made
                // only of whitespace counts as empty.
                if (!isOldInterfaceVersion)
                {
                    // DMP-582 Neue Dokumentation

                    // AnzahlBiopsien
                    if (string.IsNullOrWhiteSpace(_txtAnzahlBiopsien.Text))
                    {
                        _lblAnzahlBiopsien.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblAnzahlBiopsien.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                }

                // HistoMalignesMelanom
                if (_optHistoMalignesMelanomYes.Checked || _optHistoMalignesMelanomNo.Checked)
                {
                    // An answered melanoma finding clears its own flag. The classification is then
                    // required only for yes, and the thickness band is not checked here.
                    _lblHistoMalignesMelanom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR; 
                    if (_optHistoMalignesMelanomYes.Checked)
                    {                        
                        if (_optMelanomaInSitu.Checked || _optInvasivesMelanom.Checked)
                        {
                            _lblHistoMalignesMelanomKlassifikation.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                        }
                        else
                        {
                            _lblHistoMalignesMelanomKlassifikation.ForeColor = DmpUtilities.MANDATORY_COLOR; 
                        }
                    }
                }
                else
                {
                    // An unanswered finding is flagged, and its classification label is set to
                    // normal because the classification cannot be asked yet.
                    _lblHistoMalignesMelanom.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    _lblHistoMalignesMelanomKlassifikation.ForeColor = DmpUtilities.NON_MANDATORY_COLOR; 
                }

                // HistoBasalzellkarzinom
                if (_optHistoBasalzellkarzinomYes.Checked || _optHistoBasalzellkarzinomNo.Checked)
                {
                    _lblHistoBasalzellkarzinom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    if (_optHistoBasalzellkarzinomYes.Checked)
                    {                        
                        // Only the horizontal diameter is required; the vertical one is never
                        // flagged. Any non-empty text counts, whether or not it parses as a
                        // number.
                        if (_txtTumordurchmesserHor.Text != string.Empty)
                        {
                            _lblBasalkarzinomHorSize.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                        }
                        else
                        {
                            _lblBasalkarzinomHorSize.ForeColor = DmpUtilities.MANDATORY_COLOR; 
                        }
                    }
                }
                else
                {
                    // An unanswered basal cell finding is flagged, and the diameter label goes
                    // back to normal.
                    _lblHistoBasalzellkarzinom.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    _lblBasalkarzinomHorSize.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }

                // HistoSpinozellularesKarzinom
                if (_optHistoSpinozellularesKarzinomYes.Checked || _optHistoSpinozellularesKarzinomNo.Checked)
                {
                    _lblHistoSpinozellularesKarzinom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    if (_optHistoSpinozellularesKarzinomYes.Checked)
                    {                        
                        // Same rule as for melanoma: one of in situ or invasive must be chosen
                        // once the finding is yes. Grading is not checked here.
                        if (_optKarzinomaInSitu.Checked || _optInvasivesKarzinom.Checked)
                        {
                            _lblHistoSpinozellularesKarzinomKlassifikation.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                        }
                        else
                        {
                            _lblHistoSpinozellularesKarzinomKlassifikation.ForeColor = DmpUtilities.MANDATORY_COLOR; 
                        }
                    }
                }
                else
                {
                    // An unanswered Spinozellulaeres finding is flagged, and its classification
                    // label goes back to normal.
                    _lblHistoSpinozellularesKarzinom.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    _lblHistoSpinozellularesKarzinomKlassifikation.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }

                // After a yes biopsy, each newer-only histology answer is required on its own,
                // with no dependency between them.
                if (!isOldInterfaceVersion)
                {
                    // DMP-582 Neue Dokumentation

                    // AndererHautkrebsHisto
                    if (_optAndererHautkrebsHistoYes.Checked || _optAndererHautkrebsHistoNo.Checked)
                    {
                        // Example: biopsy yes and this question unanswered gives the mandatory
                        // colour until yes or no is chosen.
                        _lblAndererHautkrebsHisto.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblAndererHautkrebsHisto.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }

                    // AtypischerNN
                    if (_optAtypischerNNYes.Checked || _optAtypischerNNNo.Checked)
                    {
                        _lblAtypischerNN.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblAtypischerNN.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }

                    // jcdaNN
                    if (_optjcdaNNYes.Checked || _optjcdaNNNo.Checked)
                    {
                        _lbljcdaNN.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lbljcdaNN.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }

                    // AktinischeKeratose
                    if (_optAktinischeKeratoseYes.Checked || _optAktinischeKeratoseNo.Checked)
                    {
                        _lblAktinischeKeratose.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblAktinischeKeratose.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }

                    // AndereNRHautveraenderung
                    if (_optAndereNRHautveraenderungYes.Checked || _optAndereNRHautveraenderungNo.Checked)
                    {
                        _lblAndereNRHautveraenderung.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblAndereNRHautveraenderung.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                }
            }
            else
            {
                // Without a yes biopsy the histology group is disabled, so every histology label
                // is reset to normal, whatever is checked.
                _lblHistoMalignesMelanom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                _lblHistoMalignesMelanomKlassifikation.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                _lblHistoBasalzellkarzinom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                _lblBasalkarzinomHorSize.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                _lblHistoSpinozellularesKarzinom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                _lblHistoSpinozellularesKarzinomKlassifikation.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                _lblAndererHautkrebsHisto.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                _lblAtypischerNN.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                _lbljcdaNN.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                _lblAktinischeKeratose.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                _lblAndereNRHautveraenderung.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;

                if (!isOldInterfaceVersion)
                {
                    // DMP-582 Neue Dokumentation

                    if (!string.IsNullOrWhiteSpace(_txtAnzahlBiopsien.Text))
                    {
                        // Here the colour marks a count that is present while biopsy is not yes,
                        // the reverse of the yes branch. Example: biopsy no with count "2" flags
                        // the label, and emptying the box returns it to normal.
                        _lblAnzahlBiopsien.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblAnzahlBiopsien.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the referral answer and, on older reports, resets the referring doctor's diagnosis
        /// when there is no referral.
        /// </summary>
        private void _optReferral_CheckedChanged(object sender, EventArgs e)
        {
            // Reads both buttons instead of the sender, so one method serves yes and no, and the
            // null case covers both being unchecked.
            if (_optReferralYes.Checked)
            {
                _DermaDocument.Ueberweisung = true;

                // DMP-582 Neue Dokumentation
                grpPresumptiveDiag.Enabled = true;
            }
            else if (_optReferralNo.Checked)
            {
                _DermaDocument.Ueberweisung = false;
            }
            else
            {
                _DermaDocument.Ueberweisung = null;
            }

            // DMP-582 Neue Dokumentation
            if (IsOldInterfaceVersion && (_DermaDocument.Ueberweisung == null || _DermaDocument.Ueberweisung == false))
            {
                // Old reports only. Unchecking the three diagnosis answers raises CheckedChanged
                // on any button that was checked, so each answer's own handler stores null and
                // recolours before the group is locked.
                _optMalignesMelanomYes.Checked = false;
                _optMalignesMelanomNo.Checked = false;
                _optBasalzellkarzinomYes.Checked = false;
                _optBasalzellkarzinomNo.Checked = false;
                _optSpinozellularesKarzinomYes.Checked = false;
                _optSpinozellularesKarzinomNo.Checked = false;

                // Disabled after clearing, so the emptied answers cannot be entered again until
                // the referral is yes.
                grpPresumptiveDiag.Enabled = false;

                // The three panels are revalidated now that their answers are gone, so the
                // Validator's state matches the cleared fields.
                Validator.ValidateField(_pnlMalignesMelanom);
                Validator.ValidateField(_pnlBasalzellkarzinom);
                Validator.ValidateField(_pnlSpinozellularesKarzinom);
            }

            // The referral panel is checked last, after any dependent clearing, followed by a full
            // recolour.
            Validator.ValidateField(_pnlReferral);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Stores the referring doctor's melanoma suspicion using the three-way mapping (yes true,
        /// no false, neither null), then validates the panel and recolours. The basal cell,
        /// Spinozellulaeres and Derma handlers below follow the same pattern for their own fields
        /// and panels.
        /// </summary>
        private void _optMalignesMelanom_CheckedChanged(object sender, EventArgs e)
        {
            if (_optMalignesMelanomYes.Checked)
            {
                _DermaDocument.MalignesMelanom = true;
            }
            else if (_optMalignesMelanomNo.Checked)
            {
                _DermaDocument.MalignesMelanom = false;
            }
            else
            {
                _DermaDocument.MalignesMelanom = null;
            }

            Validator.ValidateField(_pnlMalignesMelanom);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Basal cell suspicion, same mapping. Both of its buttons are wired to it, so one change
        /// from yes to no runs it twice.
        /// </summary>
        private void _optBasalzellkarzinom_CheckedChanged(object sender, EventArgs e)
        {
            if (_optBasalzellkarzinomYes.Checked)
            {
                _DermaDocument.Basalzellkarzinom = true;
            }
            else if (_optBasalzellkarzinomNo.Checked)
            {
                _DermaDocument.Basalzellkarzinom = false;
            }
            else
            {
                _DermaDocument.Basalzellkarzinom = null;
            }

            Validator.ValidateField(_pnlBasalzellkarzinom);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Spinozellulaeres suspicion from the referring doctor, same mapping.
        /// </summary>
        private void _optSpinozellularesKarzinom_CheckedChanged(object sender, EventArgs e)
        {
            if (_optSpinozellularesKarzinomYes.Checked)
            {
                _DermaDocument.SpinozellulaeresKarzinom = true;
            }
            else if (_optSpinozellularesKarzinomNo.Checked)
            {
                _DermaDocument.SpinozellulaeresKarzinom = false;
            }
            else
            {
                _DermaDocument.SpinozellulaeresKarzinom = null;
            }

            Validator.ValidateField(_pnlSpinozellularesKarzinom);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// The dermatologist's melanoma suspicion, stored in MalignesMelanomDerma and kept apart
        /// from the referring doctor's field.
        /// </summary>
        private void _optRefMalignesMelanom_CheckedChanged(object sender, EventArgs e)
        {
            if (_optRefMalignesMelanomYes.Checked)
            {
                _DermaDocument.MalignesMelanomDerma = true;
            }
            else if (_optRefMalignesMelanomNo.Checked)
            {
                _DermaDocument.MalignesMelanomDerma = false;
            }
            else
            {
                _DermaDocument.MalignesMelanomDerma = null;
            }

            Validator.ValidateField(_pnlRefMalignesMelanom);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// The dermatologist's basal cell suspicion, same mapping.
        /// </summary>
        private void _optRefBasalzellkarzinom_CheckedChanged(object sender, EventArgs e)
        {
            if (_optRefBasalzellkarzinomYes.Checked)
            {
                _DermaDocument.BasalzellkarzinomDerma = true;
            }
            else if (_optRefBasalzellkarzinomNo.Checked)
            {
                _DermaDocument.BasalzellkarzinomDerma = false;
            }
            else
            {
                _DermaDocument.BasalzellkarzinomDerma = null;
            }

            Validator.ValidateField(_pnlRefBasalzellkarzinom);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// The dermatologist's Spinozellulaeres suspicion, same mapping.
        /// </summary>
        private void _optRefSpinozellularesKarzinom_CheckedChanged(object sender, EventArgs e)
        {
            if (_optRefSpinozellularesKarzinomYes.Checked)
            {
                _DermaDocument.SpinozellulaeresKarzinomDerma = true;
            }
            else if (_optRefSpinozellularesKarzinomNo.Checked)
            {
                _DermaDocument.SpinozellulaeresKarzinomDerma = false;
            }
            else
            {
                _DermaDocument.SpinozellulaeresKarzinomDerma = null;
            }

            Validator.ValidateField(_pnlRefSpinozellularesKarzinom);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Stores the biopsy answer and gates histology. Yes enables the group; no or neither
        /// clears the three main histology findings and disables it.
        /// </summary>
        private void _optBiopsie_CheckedChanged(object sender, EventArgs e)
        {
            if (_optBiopsieYes.Checked)
            {
                _DermaDocument.Biopsie = true;
                grpHistopathologie.Enabled = true;
            }
            else if (_optBiopsieNo.Checked)
            {
                _DermaDocument.Biopsie = false;
            }
            else
            {
                _DermaDocument.Biopsie = null;
            }

            // Unchecking the three main findings raises their own handlers, which in turn clear
            // the melanoma, basal cell and Spinozellulaeres details and store null for each. This
            // step touches only these three findings; the other histology answers keep their
            // stored values.
            if (_DermaDocument.Biopsie == null || _DermaDocument.Biopsie == false)
            {
                _optHistoMalignesMelanomNo.Checked = false;
                _optHistoMalignesMelanomYes.Checked = false;
                _optHistoBasalzellkarzinomNo.Checked = false;
                _optHistoBasalzellkarzinomYes.Checked = false;
                _optHistoSpinozellularesKarzinomNo.Checked = false;
                _optHistoSpinozellularesKarzinomYes.Checked = false;

                // Disabled after the clearing step, so no histology answer can be entered until
                // biopsy is yes again.
                grpHistopathologie.Enabled = false;

                // The three finding panels are revalidated now that their answers are null.
                Validator.ValidateField(_pnlHistoMalignesMelanom);
                Validator.ValidateField(_pnlHistoBasalzellkarzinom);
                Validator.ValidateField(_pnlHistoSpinozellularesKarzinom);
            }
            
            Validator.ValidateField(_pnlBiopsie);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Stores the histological melanoma finding and gates its detail panel. Yes enables the
        /// panel. No or neither unchecks the classification and all four thickness bands, whose
        /// handlers then store null for MelanomInSitu, MelanomInvasiv and MelanomSize, and disables
        /// the panel.
        /// </summary>
        private void _optHistoMalignesMelanom_CheckedChanged(object sender, EventArgs e)
        {
            if (_optHistoMalignesMelanomYes.Checked)
            {
                _DermaDocument.HistoMalignesMelanom = true;
                _pnlAllHistoMalignesMelanom.Enabled = true;
            }
            else if (_optHistoMalignesMelanomNo.Checked)
            {
                _DermaDocument.HistoMalignesMelanom = false;
            }
            else
            {
                _DermaDocument.HistoMalignesMelanom = null;
            }

            if (_DermaDocument.HistoMalignesMelanom == null || _DermaDocument.HistoMalignesMelanom == false)
            {
                // Each unchecked button that was checked re-enters its own handler, so the section
                // fields are cleared there rather than here.
                _optMelanomaInSitu.Checked = false;
                _optInvasivesMelanom.Checked = false;
                _optSmallerOne.Checked = false;
                _optOneToTwo.Checked = false;
                _optTwoToFour.Checked = false;
                _optGreaterFour.Checked = false;

                _pnlAllHistoMalignesMelanom.Enabled = false;

                // After the cascade both classification fields are null, so the Validator sees the
                // emptied panel.
                Validator.ValidateField(_pnlHistoMalignesMelanomKlassifikation);
            }

            Validator.ValidateField(_pnlHistoMalignesMelanom);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Stores the histological basal cell finding. Yes enables the diameter panel. No or
        /// neither empties both diameter boxes, disables the panel and revalidates the horizontal
        /// box.
        /// </summary>
        private void _optHistoBasalzellkarzinom_CheckedChanged(object sender, EventArgs e)
        {
            if (_optHistoBasalzellkarzinomYes.Checked)
            {
                _DermaDocument.HistoBasalkarzinom = true;
                _pnlAllBasalkarzinomSize.Enabled = true;
            }
            else if (_optHistoBasalzellkarzinomNo.Checked)
            {
                _DermaDocument.HistoBasalkarzinom = false;
            }
            else
            {
                _DermaDocument.HistoBasalkarzinom = null;
            }
            
            if (_DermaDocument.HistoBasalkarzinom == null || _DermaDocument.HistoBasalkarzinom == false)
            {
                // Assigning empty text raises the designer-wired diameter handlers, so both
                // diameters become null through them rather than here.
                _txtTumordurchmesserHor.Text = string.Empty;
                _txtTumordurchmesserVert.Text = string.Empty;

                _pnlAllBasalkarzinomSize.Enabled = false;
                // Only the horizontal box is revalidated, matching the label check, which treats
                // only that diameter as required.
                Validator.ValidateField(_txtTumordurchmesserHor);
            }

            Validator.ValidateField(_pnlHistoBasalzellkarzinom);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Stores the histological Spinozellulaeres finding. Yes enables the classification and
        /// grading panel. No or neither unchecks both classifications and all five grades, whose
        /// handlers store null for KarzinomInSitu, KarzinomInvasiv and KarzinomSize.
        /// </summary>
        private void _optHistoSpinozellularesKarzinom_CheckedChanged(object sender, EventArgs e)
        {
            if (_optHistoSpinozellularesKarzinomYes.Checked)
            {
                _DermaDocument.HistoSpinozellulaeresKarzinom = true;
                _pnlAllHistoSpinozellularesKarzinomKlassifikation.Enabled = true;
            }
            else if (_optHistoSpinozellularesKarzinomNo.Checked)
            {
                _DermaDocument.HistoSpinozellulaeresKarzinom = false;
            }
            else
            {
                _DermaDocument.HistoSpinozellulaeresKarzinom = null;
            }

            if (_DermaDocument.HistoSpinozellulaeresKarzinom == null || _DermaDocument.HistoSpinozellulaeresKarzinom == false)
            {
                _optKarzinomaInSitu.Checked = false;
                _optInvasivesKarzinom.Checked = false;
                _optGx.Checked = false;
                _optG1.Checked = false;
                _optG2.Checked = false;
                _optG3.Checked = false;
                _optG4.Checked = false;

                _pnlAllHistoSpinozellularesKarzinomKlassifikation.Enabled = false;

                // After the cascade the classification fields are null, so the Validator sees the
                // emptied panel.
                Validator.ValidateField(_pnlHistoSpinozellularesKarzinomKlassifikation);
            }

            Validator.ValidateField(_pnlHistoSpinozellularesKarzinom);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Keeps the two classification fields as a pair in which only the chosen one is true and
        /// the other is null, never false. Example: choosing invasive stores MelanomInvasiv = true
        /// and MelanomInSitu = null; unchecking both stores null for both.
        /// </summary>
        private void _optHistoMalignesMelanomKlassifikation_CheckedChanged(object sender, EventArgs e)
        {
            if (_optMelanomaInSitu.Checked)
            {
                _DermaDocument.MelanomInSitu = true;
                _DermaDocument.MelanomInvasiv = null;
            }
            else if (_optInvasivesMelanom.Checked)
            {
                _DermaDocument.MelanomInvasiv = true;
                _DermaDocument.MelanomInSitu = null;
            }
            else
            {
                _DermaDocument.MelanomInvasiv = null;
                _DermaDocument.MelanomInSitu = null;
            }
            Validator.ValidateField(_pnlHistoMalignesMelanomKlassifikation);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Maps the checked band to HksMelanomSize. The first checked band in the order below wins,
        /// and this handler unchecks the other three itself. Unchecking a sibling re-enters the
        /// handler; that run finds the same band checked and stores the same value. With no band
        /// checked, MelanomSize becomes null.
        /// </summary>
        private void _optHistoMalignesMelanomSize_CheckedChanged(object sender, EventArgs e)
        {
            if (_optSmallerOne.Checked)
            {
                _DermaDocument.MelanomSize = HksMelanomSize.Smaller_1;
                _optOneToTwo.Checked = false;
                _optTwoToFour.Checked = false;
                _optGreaterFour.Checked = false;
            }
            else if (_optOneToTwo.Checked)
            {
                _DermaDocument.MelanomSize = HksMelanomSize.One_Two;
                _optSmallerOne.Checked = false;
                _optTwoToFour.Checked = false;
                _optGreaterFour.Checked = false;
            }
            else if (_optTwoToFour.Checked)
            {
                _DermaDocument.MelanomSize = HksMelanomSize.Two_Four;
                _optSmallerOne.Checked = false;
                _optOneToTwo.Checked = false;
                _optGreaterFour.Checked = false;
            }
            else if (_optGreaterFour.Checked)
            {
                _DermaDocument.MelanomSize = HksMelanomSize.Bigger_4;
                _optSmallerOne.Checked = false;
                _optOneToTwo.Checked = false;
                _optTwoToFour.Checked = false;
            }
            else
            {
                // Reached when every band is unchecked, for example through the clearing in the
                // melanoma finding handler.
                _DermaDocument.MelanomSize = null;
            }
            Validator.ValidateField(_pnlMalignesMelanomTumorSize);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Stores the horizontal diameter as a decimal parsed with the current culture. Empty text
        /// or text that does not parse stores null. Under a German culture, for example, "12,5"
        /// stores 12.5 and "abc" stores null. The handler also runs for assignments made in code,
        /// such as in InitializeControls and the basal cell handler.
        /// </summary>
        private void _txtTumordurchmesserHor_TextChanged(object sender, EventArgs e)
        {
            decimal dTumordurchmesserHor;
            
            if (_txtTumordurchmesserHor.Text != string.Empty &&
                decimal.TryParse(_txtTumordurchmesserHor.Text, out dTumordurchmesserHor))
            {
                _DermaDocument.BasalkarzinomHorizontalDiameter = dTumordurchmesserHor;
            }
            else
            {
                _DermaDocument.BasalkarzinomHorizontalDiameter = null;
            }
            // Validation runs on the box itself rather than its panel, matching the basal cell
            // handler's revalidation.
            Validator.ValidateField(_txtTumordurchmesserHor);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Works like the horizontal handler, except that non-empty text that does not parse stores
        /// 0 rather than null; only an empty box stores null. Example: "abc" stores 0, and ""
        /// stores null.
        /// </summary>
        private void _txtTumordurchmesserVert_TextChanged(object sender, EventArgs e)
        {
            if (_txtTumordurchmesserVert.Text != string.Empty)
            {
                decimal dTumordurchmesserVert;
                if (decimal.TryParse(_txtTumordurchmesserVert.Text, out dTumordurchmesserVert))
                {
                    _DermaDocument.BasalkarzinomVerticalDiameter = dTumordurchmesserVert;
                }
                else
                {
                    _DermaDocument.BasalkarzinomVerticalDiameter = 0;
                }
            }
            else
            {
                _DermaDocument.BasalkarzinomVerticalDiameter = null;
            }
            Validator.ValidateField(_txtTumordurchmesserVert);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Same in situ/invasive pairing as the melanoma classification, applied to KarzinomInSitu
        /// and KarzinomInvasiv.
        /// </summary>
        private void _optHistoSpinozellularesKarzinomKlassifikation_CheckedChanged(object sender, EventArgs e)
        {
            if (_optKarzinomaInSitu.Checked)
            {
                _DermaDocument.KarzinomInSitu = true;
                _DermaDocument.KarzinomInvasiv = null;
            }
            else if (_optInvasivesKarzinom.Checked)
            {
                _DermaDocument.KarzinomInvasiv = true;
                _DermaDocument.KarzinomInSitu = null;
            }
            else
            {
                _DermaDocument.KarzinomInvasiv = null;
                _DermaDocument.KarzinomInSitu = null;
            }

            Validator.ValidateField(_pnlHistoSpinozellularesKarzinomKlassifikation);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Maps the first checked grade, in the order Gx, G1, G2, G3, G4, to HksKarzinomSize and
        /// unchecks the other four; re-entrant runs find the same grade and store the same value.
        /// With none checked, null is stored. The grade goes into the field named KarzinomSize.
        /// </summary>
        private void _optHistoSpinozellularesKarzinomGrading_CheckedChanged(object sender, EventArgs e)
        {
            if (_optGx.Checked)
            {
                _DermaDocument.KarzinomSize = HksKarzinomSize.Gx;
                _optG1.Checked = false;
                _optG2.Checked = false;
                _optG3.Checked = false;
                _optG4.Checked = false;
            }
            else if (_optG1.Checked)
            {
                _DermaDocument.KarzinomSize = HksKarzinomSize.G1;
                _optGx.Checked = false;
                _optG2.Checked = false;
                _optG3.Checked = false;
                _optG4.Checked = false;
            }
            else if (_optG2.Checked)
            {
                _DermaDocument.KarzinomSize = HksKarzinomSize.G2;
                _optGx.Checked = false;
                _optG1.Checked = false;
                _optG3.Checked = false;
                _optG4.Checked = false;
            }
            else if (_optG3.Checked)
            {
                _DermaDocument.KarzinomSize = HksKarzinomSize.G3;
                _optGx.Checked = false;
                _optG1.Checked = false;
                _optG2.Checked = false;
                _optG4.Checked = false;
            }
            else if (_optG4.Checked)
            {
                _DermaDocument.KarzinomSize = HksKarzinomSize.G4;
                _optGx.Checked = false;
                _optG1.Checked = false;
                _optG2.Checked = false;
                _optG3.Checked = false;
            }
            else
            {
                _DermaDocument.KarzinomSize = null;
            }
            Validator.ValidateField(_pnlHistoSpinozellularesKarzinomGrading);
            ValidateMandatoryFields();
        }

        #region DMP-582 Neue Dokumentation

        /// <summary>
        /// Each handler in this block stores one newer-only histology, follow-up or dermatologist
        /// answer with the three-way mapping, validates its panel and recolours. They are wired
        /// only when a newer-format document is loaded.
        /// </summary>
        private void _optAndereNRHautveraenderung_CheckedChanged(object sender, EventArgs e)
        {
            if (_optAndereNRHautveraenderungYes.Checked)
            {
                _DermaDocument.HistoAndereNRHautveraenderung = true;
            }
            else if (_optAndereNRHautveraenderungNo.Checked)
            {
                _DermaDocument.HistoAndereNRHautveraenderung = false;
            }
            else
            {
                _DermaDocument.HistoAndereNRHautveraenderung = null;
            }
            Validator.ValidateField(_pnlAndereNRHautveraenderung);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Actinic keratosis answer, same mapping, stored in HistoAktinischeKeratose.
        /// </summary>
        private void _optAktinischeKeratose_CheckedChanged(object sender, EventArgs e)
        {
            if (_optAktinischeKeratoseYes.Checked)
            {
                _DermaDocument.HistoAktinischeKeratose = true;
            }
            else if (_optAktinischeKeratoseNo.Checked)
            {
                _DermaDocument.HistoAktinischeKeratose = false;
            }
            else
            {
                _DermaDocument.HistoAktinischeKeratose = null;
            }

            Validator.ValidateField(_pnlAktinischeKeratose);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Stored in HistoJcdAtypischerNN, same mapping.
        /// </summary>
        private void _optjcdaNN_CheckedChanged(object sender, EventArgs e)
        {
            if (_optjcdaNNYes.Checked)
            {
                _DermaDocument.HistoJcdAtypischerNN = true;
            }
            else if (_optjcdaNNNo.Checked)
            {
                _DermaDocument.HistoJcdAtypischerNN = false;
            }
            else
            {
                _DermaDocument.HistoJcdAtypischerNN = null;
            }
            Validator.ValidateField(_pnljcdaNN);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Atypical naevus answer, same mapping, stored in HistoAtypischerNN.
        /// </summary>
        private void _optAtypischerNN_CheckedChanged(object sender, EventArgs e)
        {
            if (_optAtypischerNNYes.Checked)
            {
                _DermaDocument.HistoAtypischerNN = true;
            }
            else if (_optAtypischerNNNo.Checked)
            {
                _DermaDocument.HistoAtypischerNN = false;
            }
            else
            {
                _DermaDocument.HistoAtypischerNN = null;
            }
            Validator.ValidateField(_pnlAtypischerNN);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Histological other skin cancer answer, stored in HistoAndererHautkrebs and separate from
        /// the two suspicion fields.
        /// </summary>
        private void _optAndererHautkrebsHisto_CheckedChanged(object sender, EventArgs e)
        {
            if (_optAndererHautkrebsHistoYes.Checked)
            {
                _DermaDocument.HistoAndererHautkrebs = true;
            }
            else if (_optAndererHautkrebsHistoNo.Checked)
            {
                _DermaDocument.HistoAndererHautkrebs = false;
            }
            else
            {
                _DermaDocument.HistoAndererHautkrebs = null;
            }
            Validator.ValidateField(_pnlAndererHautkrebsHisto);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Storing this answer also changes the paired mandatory check in ValidateMandatoryFields,
        /// which also reads the other-therapy buttons.
        /// </summary>
        private void _optDerzeitKeineWeitereTherapie_CheckedChanged(object sender, EventArgs e)
        {
            if (_optDerzeitKeineWeitereTherapieYes.Checked)
            {
                _DermaDocument.DerzeitKeineWeitereTherapieOderDiagnostik = true;
            }
            else if (_optDerzeitKeineWeitereTherapieNo.Checked)
            {
                _DermaDocument.DerzeitKeineWeitereTherapieOderDiagnostik = false;
            }
            else
            {
                _DermaDocument.DerzeitKeineWeitereTherapieOderDiagnostik = null;
            }
            Validator.ValidateField(_pnlDerzeitKeineWeitereTherapie);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Counterpart of the handler above; both answers feed the same paired check.
        /// </summary>
        private void _optAnderweitigeTherapie_CheckedChanged(object sender, EventArgs e)
        {
            if (_optAnderweitigeTherapieYes.Checked)
            {
                _DermaDocument.AnderweitigeTherapieOderDiagnostik = true;
            }
            else if (_optAnderweitigeTherapieNo.Checked)
            {
                _DermaDocument.AnderweitigeTherapieOderDiagnostik = false;
            }
            else
            {
                _DermaDocument.AnderweitigeTherapieOderDiagnostik = null;
            }
            Validator.ValidateField(_pnlAnderweitigeTherapie);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Parses the masked text as an int. Empty, whitespace-only or unparsable text stores null.
        /// The designer mask "09" allows at most two digits; for example, "12" stores 12.
        /// </summary>
        private void _txtAnzahlBiopsien_TextChanged(object sender, EventArgs e)
        {
            int anzahlBiopsien;

            if (!string.IsNullOrWhiteSpace(_txtAnzahlBiopsien.Text) && int.TryParse(_txtAnzahlBiopsien.Text, out anzahlBiopsien))
            {
                _DermaDocument.AnzahlBiopsien = anzahlBiopsien;
            }
            else
            {
                _DermaDocument.AnzahlBiopsien = null;
            }
            // The panel rather than the text box is validated, because the count box sits inside
            // _pnlAnzahlBiopsien.
            Validator.ValidateField(_pnlAnzahlBiopsien);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// The dermatologist's further finding that needs a biopsy, same three-way mapping.
        /// </summary>
        private void _optSonstigerBefund_CheckedChanged(object sender, EventArgs e)
        {
            if (_optSonstigerBefundYes.Checked)
            {
                _DermaDocument.SonstigerAbklaerungsbeduerftigerBefund = true;
            }
            else if (_optSonstigerBefundNo.Checked)
            {
                _DermaDocument.SonstigerAbklaerungsbeduerftigerBefund = false;
            }
            else
            {
                _DermaDocument.SonstigerAbklaerungsbeduerftigerBefund = null;
            }
            Validator.ValidateField(_pnlSonstigerBefund);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// The dermatologist's suspicion of other skin cancer, stored in VDAndererHautkrebsDerma.
        /// </summary>
        private void _optAndererHautkrebsDerma_CheckedChanged(object sender, EventArgs e)
        {
            if (_optAndererHautkrebsDermaYes.Checked)
            {
                _DermaDocument.VDAndererHautkrebsDerma = true;
            }
            else if (_optAndererHautkrebsDermaNo.Checked)
            {
                _DermaDocument.VDAndererHautkrebsDerma = false;
            }
            else
            {
                _DermaDocument.VDAndererHautkrebsDerma = null;
            }
            Validator.ValidateField(_pnlAndererHautkrebsDerma);
            ValidateMandatoryFields();
        }

        #endregion

        /// <summary>
        /// Only recolours. The dermatologist's diagnosis-present question has no field that this
        /// control writes; ValidateMandatoryFields decides from the yes button and
        /// HasVerdachtsdiagnoseDerma.
        /// </summary>
        private void _optVerdachtsdiagnoseDerma_CheckedChanged(object sender, EventArgs e)
        {
            ValidateMandatoryFields();
        }

        /// <summary>
        /// The referring doctor's suspicion of other skin cancer; like the other newer-only
        /// handlers, it is wired only on the newer format.
        /// </summary>
        private void _optNIAndererHautkrebs_CheckedChanged(object sender, EventArgs e)
        {
            if (_optNIAndererHautkrebsYes.Checked)
            {
                _DermaDocument.VerdachtAndererHautkrebs = true;
            }
            else if (_optNIAndererHautkrebsNo.Checked)
            {
                _DermaDocument.VerdachtAndererHautkrebs = false;
            }
            else
            {
                _DermaDocument.VerdachtAndererHautkrebs = null;
            }
            Validator.ValidateField(_pnlAndererHautkrebs);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Only recolours, like the dermatologist's counterpart; the referring doctor's flag is
        /// read, never written, here.
        /// </summary>
        private void _optVerdachtsdiagnose_CheckedChanged(object sender, EventArgs e)
        {
            ValidateMandatoryFields();
        }

        #region DMP-582 Neue Dokumentation

        /// <summary>
        /// Whether the referring doctor performed the screening, stored with the three-way mapping;
        /// wired only on the newer format.
        /// </summary>
        private void _optUeberweiserHatHKSDurchgefuehrt_CheckedChanged(object sender, EventArgs e)
        {
            if (_optUeberweiserHatHKSDurchgefuehrtYes.Checked)
            {
                _DermaDocument.UeberweiserHatHKSDurchgefuehrt = true;
            }
            else if (_optUeberweiserHatHKSDurchgefuehrtNo.Checked)
            {
                _DermaDocument.UeberweiserHatHKSDurchgefuehrt = false;
            }
            else
            {
                _DermaDocument.UeberweiserHatHKSDurchgefuehrt = null;
            }
            Validator.ValidateField(_pnlUeberweiserHatHKSDurchgefuehrt);
            ValidateMandatoryFields();
        }

        #endregion

        #endregion
    }
}
