/*
 * Binds the nullable yes/no answers of a skin cancer screening record to pairs of Ja/Nein radio
 * buttons and writes each change back into that record. The caller first sets Document, which also
 * picks out the DocumentationHksND record, then Validator, and then calls InitializeControls. That
 * call uses IsOldInterfaceVersion to pick one of two layouts, loads each answer into its buttons,
 * colours the labels of unanswered mandatory questions, and only then attaches the change
 * handlers. Each handler maps its button pair to true, false or null on the record, asks the
 * validator to check the panel, and recolours the labels. In the newer layout a gate question is
 * not stored but inferred from five diagnosis fields, and it enables or clears those diagnosis
 * sub-questions.
 */
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Hks
{
    /// <summary>
    /// User control for the skin cancer screening documentation of non-dermatologists.
    /// </summary>
    [ToolboxItem(false)]
    public partial class HksNoDermaControl : UserControl
    {
        /// <summary>
        /// Holds the whole documentation object; it is kept only so the Document getter can return
        /// it.
        /// </summary>
        DmpDocumentationDocument _Document;
        /// <summary>
        /// Every control reads from and writes to this record. Only the Document setter assigns it,
        /// so it stays null until that setter runs, and the load and handler code use it without a
        /// null check.
        /// </summary>
        HksDocumentation _DermaDocument;
        /// <summary>
        /// Every change handler uses this to check the edited panel. It must be assigned before the
        /// user changes an answer, because the handlers call it without a null check.
        /// </summary>
        DmpGuiValidationTool _Validator;

        /// <summary>
        /// Chooses the three-question layout over the newer one. It evaluates to false while no
        /// record is assigned, so an unset record falls through to the newer layout's branch.
        /// </summary>
        private bool IsOldInterfaceVersion
        {
            get
            {
                // The && short-circuits, so the contract check never receives a null record.
                return _DermaDocument != null && Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ12019(_DermaDocument);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HksNoDermaControl"/> class.
        /// </summary>
        public HksNoDermaControl()
        {
            // Only builds the designer controls. The record and validator are not known yet, so no
            // values are loaded here.
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the dmp documentation document.
        /// </summary>
        /// <value>The dmp documentation document.</value>
        internal DmpDocumentationDocument Document
        {
            get { return _Document; }
            set
            {
                _Document = value;
                // Reading DocumentationHksND needs a non-null value. The record taken here is what
                // all controls bind to. Setting Document again rebinds the control, and
                // InitializeControls must then be called again to show the new values.
                _DermaDocument = _Document.DocumentationHksND;
            }
        }

        /// <summary>
        /// Gets or sets the validator.
        /// </summary>
        /// <value>The validator.</value>
        internal DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set { _Validator = value; }
        }

        /// <summary>
        /// Initializes the controls.
        /// </summary>
        public void InitializeControls()
        {
            // Both layouts share the record properties for melanoma, basal cell and squamous cell
            // answers. Only the visible group is loaded here and, later, wired to handlers.
            if (IsOldInterfaceVersion)
            {
                // Only one group is visible at a time; the designer places both at the same spot
                // at the top of the control.
                grpPresumptiveDiag.Visible = true;
                gbVerdachtsdiagnose.Visible = false;

                // Each nullable answer maps onto its pair: null leaves neither button checked,
                // true checks Ja, false checks Nein. Both buttons are set explicitly so that a
                // null value clears the pair, which automatic radio exclusion alone would not do.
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
            }
            else
            {
                grpPresumptiveDiag.Visible = false;
                gbVerdachtsdiagnose.Visible = true;

                // The gate answer is inferred: Ja when any of these five fields holds a value,
                // even false. Example: MalignesMelanom = false with the rest null gives gate Ja,
                // melanoma Nein and four unanswered sub-questions. UeberweisungAnDermatologen
                // takes no part in this test.
                if
                (
                    _DermaDocument.MalignesMelanom != null
                    || _DermaDocument.Basalzellkarzinom != null
                    || _DermaDocument.SpinozellulaeresKarzinom != null
                    || _DermaDocument.VerdachtAndererHautkrebs != null
                    || _DermaDocument.SonstigerAbklaerungsbeduerftigerBefund != null
                )
                {
                    _optNIVerdachtsdiagnoseYes.Checked = true;
                }
                else
                {
                    _optNIVerdachtsdiagnoseNo.Checked = true;
                    // Only the Nein case changes the enabled state here. With Ja, the sub-question
                    // panels keep the enabled state they already have, which the designer leaves
                    // as enabled.
                    ToggleKarzinomControls(false);
                }

                if (_DermaDocument.MalignesMelanom != null)
                {
                    _optNIMalignesMelanomYes.Checked = _DermaDocument.MalignesMelanom.GetValueOrDefault(false);
                    _optNIMalignesMelanomNo.Checked = !_DermaDocument.MalignesMelanom.GetValueOrDefault(false);
                }
                else
                {
                    _optNIMalignesMelanomYes.Checked = false;
                    _optNIMalignesMelanomNo.Checked = false;
                }

                if (_DermaDocument.Basalzellkarzinom != null)
                {
                    _optNIBasalzellkarzinomYes.Checked = _DermaDocument.Basalzellkarzinom.GetValueOrDefault(false);
                    _optNIBasalzellkarzinomNo.Checked = !_DermaDocument.Basalzellkarzinom.GetValueOrDefault(false);
                }
                else
                {
                    _optNIBasalzellkarzinomYes.Checked = false;
                    _optNIBasalzellkarzinomNo.Checked = false;
                }

                if (_DermaDocument.SpinozellulaeresKarzinom != null)
                {
                    _optNISpinozellularesKarzinomYes.Checked = _DermaDocument.SpinozellulaeresKarzinom.GetValueOrDefault(false);
                    _optNISpinozellularesKarzinomNo.Checked = !_DermaDocument.SpinozellulaeresKarzinom.GetValueOrDefault(false);
                }
                else
                {
                    _optNISpinozellularesKarzinomYes.Checked = false;
                    _optNISpinozellularesKarzinomNo.Checked = false;
                }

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

                if (_DermaDocument.SonstigerAbklaerungsbeduerftigerBefund != null)
                {
                    _optNISonstBefundYes.Checked = _DermaDocument.SonstigerAbklaerungsbeduerftigerBefund.GetValueOrDefault(false);
                    _optNISonstBefundNo.Checked = !_DermaDocument.SonstigerAbklaerungsbeduerftigerBefund.GetValueOrDefault(false);
                }
                else
                {
                    _optNISonstBefundYes.Checked = false;
                    _optNISonstBefundNo.Checked = false;
                }

                // The referral question sits outside the gate and is loaded whatever the gate
                // answer is.
                if (_DermaDocument.UeberweisungAnDermatologen != null)
                {
                    _optNIUeberweisungDermatologeYes.Checked = _DermaDocument.UeberweisungAnDermatologen.GetValueOrDefault(false);
                    _optNIUeberweisungDermatologeNo.Checked = !_DermaDocument.UeberweisungAnDermatologen.GetValueOrDefault(false);
                }
                else
                {
                    _optNIUeberweisungDermatologeYes.Checked = false;
                    _optNIUeberweisungDermatologeNo.Checked = false;
                }
            }

            // Check-up 35 belongs to both layouts, so it is loaded after either branch.
            if (_DermaDocument.CheckUp35 != null)
            {
                _optCheckUp35Yes.Checked = _DermaDocument.CheckUp35.GetValueOrDefault(false);
                _optCheckUp35No.Checked = !_DermaDocument.CheckUp35.GetValueOrDefault(false);
            }
            else
            {
                _optCheckUp35Yes.Checked = false;
                _optCheckUp35No.Checked = false;
            }

            // Label colours are computed from the button states just set, not from the record.
            ValidateMandatoryFields();

            // Handlers are attached last so that the Checked assignments above neither write back
            // into the record nor call the validator while loading. On a repeat call, the handlers
            // attached by the previous call are still in place and do fire while the values are
            // reloaded.
            InitializeEvents();
        }

        /// <summary>
        /// Wires only the buttons of the visible layout plus Check-up 35; the hidden layout's
        /// buttons get no handlers. Each handler is removed before it is added, because removing a
        /// delegate that was never attached does nothing, so repeated calls leave exactly one
        /// subscription per button.
        /// </summary>
        private void InitializeEvents()
        {
            if (IsOldInterfaceVersion)
            {
                // Ja and Nein share one handler because a switch raises CheckedChanged on both
                // buttons. Each run reads both buttons, so the last run leaves the record matching
                // the final state.
                _optMalignesMelanomYes.CheckedChanged -= _optMalignesMelanom_CheckedChanged;
                _optMalignesMelanomNo.CheckedChanged -= _optMalignesMelanom_CheckedChanged;
                _optBasalzellkarzinomYes.CheckedChanged -= _optBasalzellkarzinom_CheckedChanged;
                _optBasalzellkarzinomNo.CheckedChanged -= _optBasalzellkarzinom_CheckedChanged;
                _optSpinozellularesKarzinomYes.CheckedChanged -= _optSpinozellularesKarzinom_CheckedChanged;
                _optSpinozellularesKarzinomNo.CheckedChanged -= _optSpinozellularesKarzinom_CheckedChanged;

                _optMalignesMelanomYes.CheckedChanged += _optMalignesMelanom_CheckedChanged;
                _optMalignesMelanomNo.CheckedChanged += _optMalignesMelanom_CheckedChanged;
                _optBasalzellkarzinomYes.CheckedChanged += _optBasalzellkarzinom_CheckedChanged;
                _optBasalzellkarzinomNo.CheckedChanged += _optBasalzellkarzinom_CheckedChanged;
                _optSpinozellularesKarzinomYes.CheckedChanged += _optSpinozellularesKarzinom_CheckedChanged;
                _optSpinozellularesKarzinomNo.CheckedChanged += _optSpinozellularesKarzinom_CheckedChanged;
            }
            else
            {
                // The gate buttons get their own handler. It writes no record field; it enables,
                // disables and clears the sub-questions.
                _optNIVerdachtsdiagnoseYes.CheckedChanged -= _optNIVerdachtsdiagnose_CheckedChanged;
                _optNIVerdachtsdiagnoseNo.CheckedChanged -= _optNIVerdachtsdiagnose_CheckedChanged;
                _optNIMalignesMelanomYes.CheckedChanged -= _optNIMalignesMelanom_CheckedChanged;
                _optNIMalignesMelanomNo.CheckedChanged -= _optNIMalignesMelanom_CheckedChanged;
                _optNIBasalzellkarzinomYes.CheckedChanged -= _optNIBasalzellkarzinom_CheckedChanged;
                _optNIBasalzellkarzinomNo.CheckedChanged -= _optNIBasalzellkarzinom_CheckedChanged;
                _optNISpinozellularesKarzinomYes.CheckedChanged -= _optNISpinozellularesKarzinom_CheckedChanged;
                _optNISpinozellularesKarzinomNo.CheckedChanged -= _optNISpinozellularesKarzinom_CheckedChanged;
                _optNIAndererHautkrebsYes.CheckedChanged -= _optNIAndererHautkrebs_CheckedChanged;
                _optNIAndererHautkrebsNo.CheckedChanged -= _optNIAndererHautkrebs_CheckedChanged;
                _optNISonstBefundYes.CheckedChanged -= _optNISonstBefund_CheckedChanged;
                _optNISonstBefundNo.CheckedChanged -= _optNISonstBefund_CheckedChanged;
                _optNIUeberweisungDermatologeYes.CheckedChanged -= _optNIUeberweisungDermatologe_CheckedChanged;
                _optNIUeberweisungDermatologeNo.CheckedChanged -= _optNIUeberweisungDermatologe_CheckedChanged;

                _optNIVerdachtsdiagnoseYes.CheckedChanged += _optNIVerdachtsdiagnose_CheckedChanged;
                _optNIVerdachtsdiagnoseNo.CheckedChanged += _optNIVerdachtsdiagnose_CheckedChanged;
                _optNIMalignesMelanomYes.CheckedChanged += _optNIMalignesMelanom_CheckedChanged;
                _optNIMalignesMelanomNo.CheckedChanged += _optNIMalignesMelanom_CheckedChanged;
                _optNIBasalzellkarzinomYes.CheckedChanged += _optNIBasalzellkarzinom_CheckedChanged;
                _optNIBasalzellkarzinomNo.CheckedChanged += _optNIBasalzellkarzinom_CheckedChanged;
                _optNISpinozellularesKarzinomYes.CheckedChanged += _optNISpinozellularesKarzinom_CheckedChanged;
                _optNISpinozellularesKarzinomNo.CheckedChanged += _optNISpinozellularesKarzinom_CheckedChanged;
                _optNIAndererHautkrebsYes.CheckedChanged += _optNIAndererHautkrebs_CheckedChanged;
                _optNIAndererHautkrebsNo.CheckedChanged += _optNIAndererHautkrebs_CheckedChanged;
                _optNISonstBefundYes.CheckedChanged += _optNISonstBefund_CheckedChanged;
                _optNISonstBefundNo.CheckedChanged += _optNISonstBefund_CheckedChanged;
                _optNIUeberweisungDermatologeYes.CheckedChanged += _optNIUeberweisungDermatologe_CheckedChanged;
                _optNIUeberweisungDermatologeNo.CheckedChanged += _optNIUeberweisungDermatologe_CheckedChanged;
            }

            _optCheckUp35Yes.CheckedChanged -= _optCheckUp35_CheckedChanged;
            _optCheckUp35No.CheckedChanged -= _optCheckUp35_CheckedChanged;

            _optCheckUp35Yes.CheckedChanged += _optCheckUp35_CheckedChanged;
            _optCheckUp35No.CheckedChanged += _optCheckUp35_CheckedChanged;
        }

        /// <summary>
        /// Only changes label colours: MANDATORY_COLOR when neither button of a pair is checked,
        /// NON_MANDATORY_COLOR otherwise. It reads no record values and blocks nothing.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            if (IsOldInterfaceVersion)
            {
                if (_optMalignesMelanomYes.Checked || _optMalignesMelanomNo.Checked)
                {
                    _lblMalignesMelanom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblMalignesMelanom.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

                if (_optBasalzellkarzinomYes.Checked || _optBasalzellkarzinomNo.Checked)
                {
                    _lblBasalzellkarzinom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblBasalzellkarzinom.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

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
                if (_optNIVerdachtsdiagnoseYes.Checked || _optNIVerdachtsdiagnoseNo.Checked)
                {
                    lblNIVerdachtsdiagnose.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    lblNIVerdachtsdiagnose.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

                // The five diagnosis sub-questions count as mandatory only when the gate is Ja;
                // with the gate Nein or unanswered they are coloured as optional. Example: gate Ja
                // with only melanoma answered leaves four labels in the mandatory colour.
                if (_optNIVerdachtsdiagnoseYes.Checked)
                {
                    if (_optNIMalignesMelanomYes.Checked || _optNIMalignesMelanomNo.Checked)
                    {
                        _lblNIMalignesMelanom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblNIMalignesMelanom.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }

                    if (_optNIBasalzellkarzinomYes.Checked || _optNIBasalzellkarzinomNo.Checked)
                    {
                        _lblNIBasalzellkarzinom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblNIBasalzellkarzinom.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }

                    if (_optNISpinozellularesKarzinomYes.Checked || _optNISpinozellularesKarzinomNo.Checked)
                    {
                        _lblNISpinozellularesKarzinom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblNISpinozellularesKarzinom.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }

                    if (_optNIAndererHautkrebsYes.Checked || _optNIAndererHautkrebsNo.Checked)
                    {
                        _lblNIAndererHautkrebs.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblNIAndererHautkrebs.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }

                    if (_optNISonstBefundYes.Checked || _optNISonstBefundNo.Checked)
                    {
                        _lblNISonstigerBefund.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblNISonstigerBefund.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                }
                else
                {
                    _lblNIMalignesMelanom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    _lblNIBasalzellkarzinom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    _lblNISpinozellularesKarzinom.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    _lblNIAndererHautkrebs.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    _lblNISonstigerBefund.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }

                // In the newer layout the referral question is mandatory whatever the gate answer
                // is.
                if (_optNIUeberweisungDermatologeYes.Checked || _optNIUeberweisungDermatologeNo.Checked)
                {
                    _lblNIUeberweisungDermatologe.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblNIUeberweisungDermatologe.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
            }

            // Check-up 35 is checked for mandatory colour in both layouts.
            if (_optCheckUp35Yes.Checked || _optCheckUp35No.Checked)
            {
                _lblCheckUp35.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
            {
                _lblCheckUp35.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
        }

        #region Event handler

        /// <summary>
        /// Writes true for Ja, false for Nein and null when neither is checked, then validates the
        /// panel and refreshes the colours. Every per-question handler below repeats this pattern
        /// for its own field.
        /// </summary>
        void _optCheckUp35_CheckedChanged(object sender, EventArgs e)
        {
            if (_optCheckUp35Yes.Checked == true)
            {
                _DermaDocument.CheckUp35 = true;
            }
            else if (_optCheckUp35No.Checked == true)
            {
                _DermaDocument.CheckUp35 = false;
            }
            else
            {
                _DermaDocument.CheckUp35 = null;
            }

            // Validator must already be set here. The panel holding both buttons is passed, not
            // the sender.
            Validator.ValidateField(_pnlCheckUp35);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Handler for the old layout. It writes to the same MalignesMelanom property as the newer
        /// layout's melanoma handler, so both layouts store the answer in one place.
        /// </summary>
        void _optMalignesMelanom_CheckedChanged(object sender, EventArgs e)
        {
            if (_optMalignesMelanomYes.Checked == true)
            {
                _DermaDocument.MalignesMelanom = true;
            }
            else if (_optMalignesMelanomNo.Checked == true)
            {
                _DermaDocument.MalignesMelanom = false;
            }
            else
            {
                // Reached when neither button is checked, for example after both were cleared in
                // code.
                _DermaDocument.MalignesMelanom = null;
            }

            Validator.ValidateField(_pnlMalignesMelanom);
            ValidateMandatoryFields();
        }

        void _optBasalzellkarzinom_CheckedChanged(object sender, EventArgs e)
        {
            if (_optBasalzellkarzinomYes.Checked == true)
            {
                _DermaDocument.Basalzellkarzinom = true;
            }
            else if (_optBasalzellkarzinomNo.Checked == true)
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

        void _optSpinozellularesKarzinom_CheckedChanged(object sender, EventArgs e)
        {
            if (_optSpinozellularesKarzinomYes.Checked == true)
            {
                _DermaDocument.SpinozellulaeresKarzinom = true;
            }
            else if (_optSpinozellularesKarzinomNo.Checked == true)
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
        /// The referral answer is stored directly and plays no part in the gate inference in
        /// InitializeControls.
        /// </summary>
        void _optNIUeberweisungDermatologe_CheckedChanged(object sender, EventArgs e)
        {
            if (_optNIUeberweisungDermatologeYes.Checked == true)
            {
                _DermaDocument.UeberweisungAnDermatologen = true;
            }
            else if (_optNIUeberweisungDermatologeNo.Checked == true)
            {
                _DermaDocument.UeberweisungAnDermatologen = false;
            }
            else
            {
                _DermaDocument.UeberweisungAnDermatologen = null;
            }

            Validator.ValidateField(_pnlNIUeberweisungDermatologe);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// The gate answer itself is not stored; it is derived from the diagnosis fields when
        /// loading. Switching to "Nein" disables the sub-questions and clears their answers. The
        /// button handlers then set those document fields to null, so the next load shows "Nein".
        /// </summary>
        void _optNIVerdachtsdiagnose_CheckedChanged(object sender, EventArgs e)
        {
            // Each assignment below fires the matching sub-question handler, because those
            // handlers are attached. The handler sets its record field to null and calls the
            // validator, so this clearing is how a Nein gate reaches the record.
            if (_optNIVerdachtsdiagnoseNo.Checked)
            {
                _optNIMalignesMelanomYes.Checked = false;
                _optNIMalignesMelanomNo.Checked = false;
                _optNIBasalzellkarzinomYes.Checked = false;
                _optNIBasalzellkarzinomNo.Checked = false;
                _optNISpinozellularesKarzinomYes.Checked = false;
                _optNISpinozellularesKarzinomNo.Checked = false;
                _optNIAndererHautkrebsYes.Checked = false;
                _optNIAndererHautkrebsNo.Checked = false;
                _optNISonstBefundYes.Checked = false;
                _optNISonstBefundNo.Checked = false;
            }

            // Passing the Ja state rather than the negated Nein state keeps the sub-questions
            // disabled also when neither gate button is checked.
            ToggleKarzinomControls(_optNIVerdachtsdiagnoseYes.Checked);
            // Runs after the toggle so that the colours reflect the cleared pairs; with the gate
            // not Ja, all five sub-question labels are shown as optional.
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Disabling a panel also disables the radio buttons inside it, so the sub-questions cannot
        /// be answered while the gate is not Ja. The referral question is not touched and stays
        /// enabled.
        /// </summary>
        private void ToggleKarzinomControls(bool isEnabled)
        {
            _pnlNIMalignesMelanom.Enabled = isEnabled;
            _lblNIMalignesMelanom.Enabled = isEnabled;
            _pnlNIBasalzellkarzinom.Enabled = isEnabled;
            _lblNIBasalzellkarzinom.Enabled = isEnabled;
            _pnlNISpinozellularesKarzinom.Enabled = isEnabled;
            _lblNISpinozellularesKarzinom.Enabled = isEnabled;
            _pnlNIAndererHautkrebs.Enabled = isEnabled;
            _lblNIAndererHautkrebs.Enabled = isEnabled;
            _pnlNISonstigerBefund.Enabled = isEnabled;
            _lblNISonstigerBefund.Enabled = isEnabled;
        }

        /// <summary>
        /// One of the five gate fields: a non-null value here makes the next load show the gate as
        /// Ja.
        /// </summary>
        void _optNISonstBefund_CheckedChanged(object sender, EventArgs e)
        {
            if (_optNISonstBefundYes.Checked == true)
            {
                _DermaDocument.SonstigerAbklaerungsbeduerftigerBefund = true;
            }
            else if (_optNISonstBefundNo.Checked == true)
            {
                _DermaDocument.SonstigerAbklaerungsbeduerftigerBefund = false;
            }
            else
            {
                _DermaDocument.SonstigerAbklaerungsbeduerftigerBefund = null;
            }

            Validator.ValidateField(_pnlNISonstigerBefund);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Another of the five gate fields; any non-null value stored here turns the gate to Ja on
        /// the next load.
        /// </summary>
        void _optNIAndererHautkrebs_CheckedChanged(object sender, EventArgs e)
        {
            if (_optNIAndererHautkrebsYes.Checked == true)
            {
                _DermaDocument.VerdachtAndererHautkrebs = true;
            }
            else if (_optNIAndererHautkrebsNo.Checked == true)
            {
                _DermaDocument.VerdachtAndererHautkrebs = false;
            }
            else
            {
                _DermaDocument.VerdachtAndererHautkrebs = null;
            }

            Validator.ValidateField(_pnlNIAndererHautkrebs);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Shares the SpinozellulaeresKarzinom property with the old layout's handler; only the
        /// handler of the visible layout is attached.
        /// </summary>
        void _optNISpinozellularesKarzinom_CheckedChanged(object sender, EventArgs e)
        {
            if (_optNISpinozellularesKarzinomYes.Checked == true)
            {
                _DermaDocument.SpinozellulaeresKarzinom = true;
            }
            else if (_optNISpinozellularesKarzinomNo.Checked == true)
            {
                _DermaDocument.SpinozellulaeresKarzinom = false;
            }
            else
            {
                _DermaDocument.SpinozellulaeresKarzinom = null;
            }

            Validator.ValidateField(_pnlNISpinozellularesKarzinom);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Shares the Basalzellkarzinom property with the old layout's handler, in the same way.
        /// </summary>
        void _optNIBasalzellkarzinom_CheckedChanged(object sender, EventArgs e)
        {
            if (_optNIBasalzellkarzinomYes.Checked == true)
            {
                _DermaDocument.Basalzellkarzinom = true;
            }
            else if (_optNIBasalzellkarzinomNo.Checked == true)
            {
                _DermaDocument.Basalzellkarzinom = false;
            }
            else
            {
                _DermaDocument.Basalzellkarzinom = null;
            }

            Validator.ValidateField(_pnlNIBasalzellkarzinom);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Melanoma handler for the newer layout. When this and the other four gate fields are all
        /// null, the next load infers the gate as Nein and disables the sub-questions.
        /// </summary>
        void _optNIMalignesMelanom_CheckedChanged(object sender, EventArgs e)
        {
            if (_optNIMalignesMelanomYes.Checked == true)
            {
                _DermaDocument.MalignesMelanom = true;
            }
            else if (_optNIMalignesMelanomNo.Checked == true)
            {
                _DermaDocument.MalignesMelanom = false;
            }
            else
            {
                _DermaDocument.MalignesMelanom = null;
            }

            Validator.ValidateField(_pnlNIMalignesMelanom);
            ValidateMandatoryFields();
        }

        #endregion
    }
}
