/*
 * A WinForms user control that edits one group of findings on a DMP documentation. It shows either
 * the _pnlOld or the _pnlNew field set, chosen by a version check on the loaded document. A caller
 * sets Document, sets Validator, then calls InitializeControls, which copies document values into
 * the controls, colours the labels and only then subscribes the change handlers. Each handler
 * writes the control state straight back into the shared _BrkDocument, asks the Validator to check
 * the touched control, and recolours labels through ValidateMandatoryFields. The
 * cardiotoxic-therapy checkboxes build one flags value, and FieldLogicZNBKTTT keeps them
 * consistent with each other.
 */
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
    [ToolboxItem(false)]
    public partial class DmpBrkSonstigeBefundeControl : UserControl
    {
        /// <summary>
        /// The documentation assigned through Document; it is kept only so the getter can return
        /// it.
        /// </summary>
        private DmpDocumentationDocument _Document;
        /// <summary>
        /// Cached DocumentationBrk of _Document. Every initialization step, check and handler reads
        /// and writes this object directly, so edits land in the caller's document as they happen,
        /// with no separate save step.
        /// </summary>
        private DmpDocumentationBrustkrebs _BrkDocument;

        /// <summary>
        /// Supplied from outside through Validator. Every change handler calls ValidateField on it,
        /// so it must be set before the first change event fires.
        /// </summary>
        private DmpGuiValidationTool _Validator;

        public DmpBrkSonstigeBefundeControl()
        {
            // Only builds the designer layout. The controls hold no document data until Document
            // is set and InitializeControls is called.
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Setting this also refreshes _BrkDocument, so a non-null value is required: the setter
        /// reads DocumentationBrk from it at once.
        /// </summary>
        internal DmpDocumentationDocument Document
        {
            get
            {
                return _Document;
            }

            set
            {
                _Document = value;
                _BrkDocument = _Document.DocumentationBrk;
            }
        }

        /// <summary>
        /// Decides which panel set is used, both for display and for which events get wired. It
        /// falls back to false when no document is set, which selects the _pnlNew path.
        /// </summary>
        private Boolean IsOldInterfaceVersion
        {
            get
            {
                if (_BrkDocument == null) { return false; }

                // Delegates the version decision to the shared utility, so this control and the
                // rest of the module classify a document the same way.
                return Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018(_BrkDocument);
            }
        }

        public DmpGuiValidationTool Validator
        {
            get
            {
                return _Validator;
            }
            set
            {
                _Validator = value;
            }
        }
        #endregion

        #region initialization

        /// <summary>
        /// Must run after Document is set, because both branches dereference _BrkDocument. Controls
        /// are filled before InitializeEvents subscribes the handlers, so loading values does not
        /// write them straight back into the document.
        /// </summary>
        internal void InitializeControls()
        {
            if (IsOldInterfaceVersion)
            {
                _pnlOld.Visible = true;
                _pnlNew.Visible = false;

                // When the document has no value, both radios keep their current state, which is
                // unchecked on a fresh control.
                if (_BrkDocument.SoB_LymphoedemVorhanden.HasValue)
                {
                    _optLymphoedemVorhanden_Ja.Checked = _BrkDocument.SoB_LymphoedemVorhanden.Value;
                    _optLymphoedemVorhanden_Nein.Checked = !_BrkDocument.SoB_LymphoedemVorhanden.Value;
                }

                if (_BrkDocument.DocumentationGeneral.NextDocumentationPlanned.HasValue)
                {
                    // Unlike the other inputs, this editor's ValueChanged handler is wired in
                    // InitializeComponent, not in InitializeEvents. This assignment can therefore
                    // already run _dtpNextDocumentation_ValueChanged, which writes the date back
                    // and calls Validator.
                    _dtpNextDocumentation.Value = _BrkDocument.DocumentationGeneral.NextDocumentationPlanned.Value;
                }
                else
                {
                    _dtpNextDocumentation.Value = null;
                }

                // Shrinks the control to the visible panel plus a margin; with the designer height
                // of 60 this gives 80.
                this.Height = _pnlOld.Height + 20;
            }
            else
            {
                _pnlOld.Visible = false;
                _pnlNew.Visible = true;

                // The lymphoedema question is asked only on a first documentation. Otherwise its
                // panel is hidden and its stored value is left untouched.
                if (_BrkDocument.IsFirstDocumentation == true)
                {
                    _pnlSymptomatischesLymphoedem.Visible = true;
                    if (_BrkDocument.SoB_SymptomatischesLymphoedem.HasValue)
                    {
                        switch (_BrkDocument.SoB_SymptomatischesLymphoedem.Value)
                        {
                            case SymptomatischesLymphoedem.JaMitKompression:
                                _optLymphoedem_Ja_KAST.Checked = true;
                                break;
                            case SymptomatischesLymphoedem.JaKeineKompression:
                                _optLymphoedem_Ja_Keine_KAST.Checked = true;
                                break;
                            case SymptomatischesLymphoedem.Nein:
                                _optLymphoedem_Nein.Checked = true;
                                break;
                            // Any other enum value leaves all three radios unchecked.
                            default:
                                break;
                        }
                    }
                }
                else
                {
                    _pnlSymptomatischesLymphoedem.Visible = false;
                }

                if (_BrkDocument.SoB_EmpfehlungKoerperlTraining.HasValue)
                {
                    _opt_EmpfehlungKoerperlTraining_Ja.Checked = _BrkDocument.SoB_EmpfehlungKoerperlTraining.Value;
                    _opt_EmpfehlungKoerperlTraining_Nein.Checked = !_BrkDocument.SoB_EmpfehlungKoerperlTraining.Value;
                }

                if (_BrkDocument.SoB_ZNBesKardiotoxicTTherapie.HasValue)
                {
                    // Nein is checked first and Unbekannt second, and either one excludes the
                    // therapy boxes. Only when neither flag is present are the three therapy flags
                    // mapped one checkbox each, so a value of Anthrazykline | Trastuzumab ticks
                    // two boxes.
                    if ((_BrkDocument.SoB_ZNBesKardiotoxicTTherapie.Value).HasFlag(ZNBesKardiotoxicTTherapie.Nein))
                    {
                        _chkZNBesKardiotoxicTTherapie_Nein.Checked = true;
                    }
                    else if ((_BrkDocument.SoB_ZNBesKardiotoxicTTherapie.Value).HasFlag(ZNBesKardiotoxicTTherapie.Unbekannt))
                    {
                        _chkZNBesKardiotoxicTTherapie_Unknown.Checked = true;
                    }
                    else
                    {
                        _chkZNBesKardiotoxicTTherapie_Anthra.Checked = (_BrkDocument.SoB_ZNBesKardiotoxicTTherapie.Value).HasFlag(ZNBesKardiotoxicTTherapie.Anthrazykline);
                        _chkZNBesKardiotoxicTTherapie_Trast.Checked = (_BrkDocument.SoB_ZNBesKardiotoxicTTherapie.Value).HasFlag(ZNBesKardiotoxicTTherapie.Trastuzumab);
                        _chkZNBesKardiotoxicTTherapie_ltBestr.Checked = (_BrkDocument.SoB_ZNBesKardiotoxicTTherapie.Value).HasFlag(ZNBesKardiotoxicTTherapie.LinksthorakaleBestrahlung);
                    }
                }


                // An empty value clears the textbox instead of leaving text from an earlier
                // document.
                if (_BrkDocument.SoB_Koerpergroesse.HasValue)
                {
                    _tbSoB_Koerpergroesse.Text = _BrkDocument.SoB_Koerpergroesse.Value.ToString();
                }
                else
                {
                    _tbSoB_Koerpergroesse.Text = String.Empty;
                }

                if (_BrkDocument.SoB_Koerpergewicht.HasValue)
                {
                    _tbSoB_Koerpergewicht.Text = _BrkDocument.SoB_Koerpergewicht.Value.ToString();
                }
                else
                {
                    _tbSoB_Koerpergewicht.Text = String.Empty;
                }

                // With the designer height of 253 for _pnlNew this gives 273.
                this.Height = _pnlNew.Height + 20;
            }
            // Colours come from the document values just loaded. The handlers are attached last,
            // so nothing here reacts to the assignments above through InitializeEvents.
            ValidateMandatoryFields();
            InitializeEvents();
        }

        /// <summary>
        /// Each handler is removed before it is added. Calling InitializeControls again therefore
        /// leaves exactly one subscription per control instead of firing handlers twice. Removing a
        /// delegate that was never added does nothing.
        /// </summary>
        private void InitializeEvents()
        {
            if (IsOldInterfaceVersion)
            {
                _optLymphoedemVorhanden_Ja.CheckedChanged -= new System.EventHandler(_optLymphoedemVorhanden_CheckedChanged);
                _optLymphoedemVorhanden_Nein.CheckedChanged -= new System.EventHandler(_optLymphoedemVorhanden_CheckedChanged);

                // In this mode the _pnlNew controls get no handlers at all, and the reverse holds
                // in the else branch.
                _optLymphoedemVorhanden_Ja.CheckedChanged += new System.EventHandler(_optLymphoedemVorhanden_CheckedChanged);
                _optLymphoedemVorhanden_Nein.CheckedChanged += new System.EventHandler(_optLymphoedemVorhanden_CheckedChanged);
            }
            else
            {
                _optLymphoedem_Ja_KAST.CheckedChanged -= new System.EventHandler(_optSymptomatischesLymphoedem_CheckedChanged);
                _optLymphoedem_Ja_Keine_KAST.CheckedChanged -= new System.EventHandler(_optSymptomatischesLymphoedem_CheckedChanged);
                _optLymphoedem_Nein.CheckedChanged -= new System.EventHandler(_optSymptomatischesLymphoedem_CheckedChanged);

                _opt_EmpfehlungKoerperlTraining_Ja.CheckedChanged -= new System.EventHandler(_opt_EmpfehlungKoerperlTraining_CheckedChanged);
                _opt_EmpfehlungKoerperlTraining_Nein.CheckedChanged -= new System.EventHandler(_opt_EmpfehlungKoerperlTraining_CheckedChanged);

                _chkZNBesKardiotoxicTTherapie_Anthra.CheckedChanged -= new System.EventHandler(_optZNBesKardiotoxicTTherapie_CheckedChanged);
                _chkZNBesKardiotoxicTTherapie_Trast.CheckedChanged -= new System.EventHandler(_optZNBesKardiotoxicTTherapie_CheckedChanged);
                _chkZNBesKardiotoxicTTherapie_ltBestr.CheckedChanged -= new System.EventHandler(_optZNBesKardiotoxicTTherapie_CheckedChanged);
                _chkZNBesKardiotoxicTTherapie_Unknown.CheckedChanged -= new System.EventHandler(_optZNBesKardiotoxicTTherapie_CheckedChanged);
                _chkZNBesKardiotoxicTTherapie_Nein.CheckedChanged -= new System.EventHandler(_optZNBesKardiotoxicTTherapie_CheckedChanged);

                _tbSoB_Koerpergroesse.TextChanged -= new System.EventHandler(this._tbSoB_Koerpergroesse_TextChanged);
                _tbSoB_Koerpergewicht.TextChanged -= new System.EventHandler(this._tbSoB_Koerpergewicht_TextChanged);

                _optLymphoedem_Ja_KAST.CheckedChanged += new System.EventHandler(_optSymptomatischesLymphoedem_CheckedChanged);
                _optLymphoedem_Ja_Keine_KAST.CheckedChanged += new System.EventHandler(_optSymptomatischesLymphoedem_CheckedChanged);
                _optLymphoedem_Nein.CheckedChanged += new System.EventHandler(_optSymptomatischesLymphoedem_CheckedChanged);

                _opt_EmpfehlungKoerperlTraining_Ja.CheckedChanged += new System.EventHandler(_opt_EmpfehlungKoerperlTraining_CheckedChanged);
                _opt_EmpfehlungKoerperlTraining_Nein.CheckedChanged += new System.EventHandler(_opt_EmpfehlungKoerperlTraining_CheckedChanged);

                _chkZNBesKardiotoxicTTherapie_Anthra.CheckedChanged += new System.EventHandler(_optZNBesKardiotoxicTTherapie_CheckedChanged);
                _chkZNBesKardiotoxicTTherapie_Trast.CheckedChanged += new System.EventHandler(_optZNBesKardiotoxicTTherapie_CheckedChanged);
                _chkZNBesKardiotoxicTTherapie_ltBestr.CheckedChanged += new System.EventHandler(_optZNBesKardiotoxicTTherapie_CheckedChanged);
                _chkZNBesKardiotoxicTTherapie_Unknown.CheckedChanged += new System.EventHandler(_optZNBesKardiotoxicTTherapie_CheckedChanged);
                _chkZNBesKardiotoxicTTherapie_Nein.CheckedChanged += new System.EventHandler(_optZNBesKardiotoxicTTherapie_CheckedChanged);

                _tbSoB_Koerpergroesse.TextChanged += new System.EventHandler(this._tbSoB_Koerpergroesse_TextChanged);
                _tbSoB_Koerpergewicht.TextChanged += new System.EventHandler(this._tbSoB_Koerpergewicht_TextChanged);
            }

        }
        #endregion

        #region local methods

        /// <summary>
        /// Enforces exclusivity among the five therapy checkboxes. Nein and Unbekannt exclude the
        /// three therapies and each other, and any therapy excludes both of them. Conflicting boxes
        /// are cleared and disabled, and everything is re-enabled only once all five are unchecked.
        /// Clearing a box that is still subscribed raises CheckedChanged again, so this method can
        /// run nested inside itself through the handler.
        /// </summary>
        private void FieldLogicZNBKTTT()
        {
            if (_chkZNBesKardiotoxicTTherapie_Unknown.Checked || _chkZNBesKardiotoxicTTherapie_Nein.Checked)
            {
                _chkZNBesKardiotoxicTTherapie_Anthra.Checked = false;
                _chkZNBesKardiotoxicTTherapie_Anthra.Enabled = false;
                _chkZNBesKardiotoxicTTherapie_ltBestr.Checked = false;
                _chkZNBesKardiotoxicTTherapie_ltBestr.Enabled = false;
                _chkZNBesKardiotoxicTTherapie_Trast.Checked = false;
                _chkZNBesKardiotoxicTTherapie_Trast.Enabled = false;

                // If both were checked, Unbekannt wins and Nein is cleared.
                if (_chkZNBesKardiotoxicTTherapie_Unknown.Checked)
                {
                    _chkZNBesKardiotoxicTTherapie_Nein.Checked = false;
                    _chkZNBesKardiotoxicTTherapie_Nein.Enabled = false;
                }
                else
                {
                    _chkZNBesKardiotoxicTTherapie_Unknown.Checked = false;
                    _chkZNBesKardiotoxicTTherapie_Unknown.Enabled = false;
                }
            }
            else if (_chkZNBesKardiotoxicTTherapie_Anthra.Checked || _chkZNBesKardiotoxicTTherapie_ltBestr.Checked || _chkZNBesKardiotoxicTTherapie_Trast.Checked)
            {
                // Example: ticking Anthrazykline clears and disables Nein and Unbekannt, while
                // Trastuzumab and the irradiation box stay enabled for further choices.
                _chkZNBesKardiotoxicTTherapie_Nein.Checked = false;
                _chkZNBesKardiotoxicTTherapie_Nein.Enabled = false;
                _chkZNBesKardiotoxicTTherapie_Unknown.Checked = false;
                _chkZNBesKardiotoxicTTherapie_Unknown.Enabled = false;
            }

            // Example: with only Nein checked, the other four are disabled. Unticking Nein leaves
            // all five unchecked, so all five become enabled again. This is the only path that
            // re-enables a disabled box.
            if (!_chkZNBesKardiotoxicTTherapie_Unknown.Checked && !_chkZNBesKardiotoxicTTherapie_Nein.Checked
                && !_chkZNBesKardiotoxicTTherapie_Anthra.Checked && !_chkZNBesKardiotoxicTTherapie_ltBestr.Checked && !_chkZNBesKardiotoxicTTherapie_Trast.Checked)
            {
                _chkZNBesKardiotoxicTTherapie_Unknown.Enabled = true;
                _chkZNBesKardiotoxicTTherapie_Nein.Enabled = true;
                _chkZNBesKardiotoxicTTherapie_Anthra.Enabled = true;
                _chkZNBesKardiotoxicTTherapie_ltBestr.Enabled = true;
                _chkZNBesKardiotoxicTTherapie_Trast.Enabled = true;
            }
        }

        /// <summary>
        /// Labels are coloured by the values the document holds, not by what the controls
        /// show. Nothing is coloured for PNP documents. When IsPnp is true, colours already set are
        /// left as they are.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            // PNP documents skip every colour change.
            if (_BrkDocument.IsPnp == false)
            {
                if (IsOldInterfaceVersion)
                {
                    // Only the single old-interface question is coloured in this mode; the
                    // new-interface labels keep whatever colour they had.
                    if (_BrkDocument.SoB_LymphoedemVorhanden.HasValue)
                    {
                        _lblSoB_LymphoedemVorhanden.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblSoB_LymphoedemVorhanden.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                }
                else
                {
                    // Outside a first documentation the lymphoedema label is not touched, matching
                    // its hidden panel.
                    if (_BrkDocument.IsFirstDocumentation == true)
                    {
                        if (_BrkDocument.SoB_SymptomatischesLymphoedem.HasValue)
                        {
                            _lblSoB_SymptomatischesLymphoedem.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                        }
                        else
                        {
                            _lblSoB_SymptomatischesLymphoedem.ForeColor = DmpUtilities.MANDATORY_COLOR;
                        }
                    }

                    if (_BrkDocument.SoB_EmpfehlungKoerperlTraining.HasValue)
                    {
                        _lblSoB_EmpfehlungKoerperlTraining.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblSoB_EmpfehlungKoerperlTraining.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                    if (_BrkDocument.SoB_ZNBesKardiotoxicTTherapie.HasValue)
                    {
                        _lblSoB_ZNBesKardiotoxicTTherapie.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblSoB_ZNBesKardiotoxicTTherapie.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                    // Height counts as filled only within 0 to 250 inclusive. For example, 250 is
                    // accepted, while 251, a negative value or null gives the mandatory colour.
                    if (_BrkDocument.SoB_Koerpergroesse.HasValue && _BrkDocument.SoB_Koerpergroesse.Value >= 0 && _BrkDocument.SoB_Koerpergroesse.Value <= 250)
                    {
                        _lblSoB_Koerpergroesse.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblSoB_Koerpergroesse.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                    // The weight range is 0 to 300 inclusive, so 301 or a missing value gives the
                    // mandatory colour.
                    if (_BrkDocument.SoB_Koerpergewicht.HasValue && _BrkDocument.SoB_Koerpergewicht.Value >= 0 && _BrkDocument.SoB_Koerpergewicht.Value <= 300)
                    {
                        _lblSoB_Koerpergewicht.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblSoB_Koerpergewicht.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                }
            }
        }

        #endregion

        #region GUI events
        /// <summary>
        /// Both radios share this handler. The value is derived from the state of both radios
        /// rather than from sender, so whichever call comes last during a switch leaves the correct
        /// value. Neither radio checked stores null.
        /// </summary>
        private void _optLymphoedemVorhanden_CheckedChanged(object sender, EventArgs e)
        {
            if (_optLymphoedemVorhanden_Ja.Checked)
            {
                _BrkDocument.SoB_LymphoedemVorhanden = true;
            }
            else if (_optLymphoedemVorhanden_Nein.Checked)
            {
                _BrkDocument.SoB_LymphoedemVorhanden = false;
            }
            else
            {
                _BrkDocument.SoB_LymphoedemVorhanden = null;
            }
            // The panel rather than a single radio is passed to the validator, so the whole
            // question is checked as one field.
            this.Validator.ValidateField(_pnlLymphoedemVorhanden);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// The three radios map onto the three enum values. With none checked, the document field
        /// becomes null and the label turns mandatory.
        /// </summary>
        private void _optSymptomatischesLymphoedem_CheckedChanged(object sender, EventArgs e)
        {
            if (_optLymphoedem_Ja_KAST.Checked)
            {
                _BrkDocument.SoB_SymptomatischesLymphoedem = SymptomatischesLymphoedem.JaMitKompression;
            }
            else if (_optLymphoedem_Ja_Keine_KAST.Checked)
            {
                _BrkDocument.SoB_SymptomatischesLymphoedem = SymptomatischesLymphoedem.JaKeineKompression;
            }
            else if (_optLymphoedem_Nein.Checked)
            {
                _BrkDocument.SoB_SymptomatischesLymphoedem = SymptomatischesLymphoedem.Nein;
            }
            else
            {
                _BrkDocument.SoB_SymptomatischesLymphoedem = null;
            }
            this.Validator.ValidateField(_pnlSymptomatischesLymphoedem);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Whitespace or text that is not an integer stores null, so the label turns mandatory in
        /// ValidateMandatoryFields. Parsed numbers are stored even when out of range. With
        /// MaxLength 3, inputs such as 999 or -99 can be stored and are only flagged by colour.
        /// </summary>
        private void _tbSoB_Koerpergewicht_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(_tbSoB_Koerpergewicht.Text))
            {
                _BrkDocument.SoB_Koerpergewicht = null;
            }
            else
            {
                Int32 koerpergewicht;
                if (Int32.TryParse(_tbSoB_Koerpergewicht.Text, out koerpergewicht))
                {
                    _BrkDocument.SoB_Koerpergewicht = koerpergewicht;
                    // The following ValidateMandatoryFields applies the same range, so the
                    // colour set here is kept.
                    if (koerpergewicht < 0 || koerpergewicht > 300)
                    {
                        _lblSoB_Koerpergewicht.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblSoB_Koerpergewicht.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }

                }
                else
                {
                    _BrkDocument.SoB_Koerpergewicht = null;
                }
            }
            // Height and weight share one panel, so either textbox revalidates both together.
            this.Validator.ValidateField(_pnlKoerpergroesse_gewicht);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Same flow as the weight handler, with the range 0 to 250. For example, "180" stores 180
        /// with the normal colour, "260" stores 260 with the mandatory colour, and "1a" stores
        /// null.
        /// </summary>
        private void _tbSoB_Koerpergroesse_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(_tbSoB_Koerpergroesse.Text))
            {
                _BrkDocument.SoB_Koerpergroesse = null;
            }
            else
            {
                Int32 koerpergroesse;
                if (Int32.TryParse(_tbSoB_Koerpergroesse.Text, out koerpergroesse))
                {
                    _BrkDocument.SoB_Koerpergroesse = koerpergroesse;
                    if (koerpergroesse < 0 || koerpergroesse > 250)
                    {
                        _lblSoB_Koerpergroesse.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblSoB_Koerpergroesse.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                }
                else
                {
                    _BrkDocument.SoB_Koerpergroesse = null;
                }
            }
            this.Validator.ValidateField(_pnlKoerpergroesse_gewicht);
            ValidateMandatoryFields();
        }

        private void _optZNBesKardiotoxicTTherapie_CheckedChanged(object sender, EventArgs e)
        {
            // The checkboxes are made consistent before they are read, so the stored value never
            // combines Nein or Unbekannt with a therapy.
            FieldLogicZNBKTTT();

            // The value is rebuilt from scratch on every change, so an unticked box drops its
            // flag. Nested calls raised by FieldLogicZNBKTTT compute intermediate values, but this
            // outer call runs last and writes the final state.
            _BrkDocument.SoB_ZNBesKardiotoxicTTherapie = null;

            if (_chkZNBesKardiotoxicTTherapie_Nein.Checked)
            {
                _BrkDocument.SoB_ZNBesKardiotoxicTTherapie = default(ZNBesKardiotoxicTTherapie);
                _BrkDocument.SoB_ZNBesKardiotoxicTTherapie = ZNBesKardiotoxicTTherapie.Nein;
            }
            // Placed after the Nein check, so Unbekannt replaces Nein if both were still checked.
            if (_chkZNBesKardiotoxicTTherapie_Unknown.Checked)
            {
                _BrkDocument.SoB_ZNBesKardiotoxicTTherapie = default(ZNBesKardiotoxicTTherapie);
                _BrkDocument.SoB_ZNBesKardiotoxicTTherapie = ZNBesKardiotoxicTTherapie.Unbekannt;
            }

            if (_chkZNBesKardiotoxicTTherapie_Anthra.Checked)
            {
                // A lifted | on a null nullable enum yields null, so the value is first set to the
                // enum default before the flag is ORed in. Example: Anthrazykline and Trastuzumab
                // ticked gives null, then default | Anthrazykline, then that | Trastuzumab.
                if (_BrkDocument.SoB_ZNBesKardiotoxicTTherapie == null)
                {
                    _BrkDocument.SoB_ZNBesKardiotoxicTTherapie = default(ZNBesKardiotoxicTTherapie);
                }
                _BrkDocument.SoB_ZNBesKardiotoxicTTherapie = _BrkDocument.SoB_ZNBesKardiotoxicTTherapie | ZNBesKardiotoxicTTherapie.Anthrazykline;
            }
            if (_chkZNBesKardiotoxicTTherapie_Trast.Checked)
            {
                if (_BrkDocument.SoB_ZNBesKardiotoxicTTherapie == null)
                {
                    _BrkDocument.SoB_ZNBesKardiotoxicTTherapie = default(ZNBesKardiotoxicTTherapie);
                }
                _BrkDocument.SoB_ZNBesKardiotoxicTTherapie = _BrkDocument.SoB_ZNBesKardiotoxicTTherapie | ZNBesKardiotoxicTTherapie.Trastuzumab;
            }
            if (_chkZNBesKardiotoxicTTherapie_ltBestr.Checked)
            {
                if (_BrkDocument.SoB_ZNBesKardiotoxicTTherapie == null)
                {
                    _BrkDocument.SoB_ZNBesKardiotoxicTTherapie = default(ZNBesKardiotoxicTTherapie);
                }
                _BrkDocument.SoB_ZNBesKardiotoxicTTherapie = _BrkDocument.SoB_ZNBesKardiotoxicTTherapie | ZNBesKardiotoxicTTherapie.LinksthorakaleBestrahlung;
            }

            // When nothing is ticked the value stays null, and the label shows the mandatory
            // colour.
            this.Validator.ValidateField(_pnlZNBeskardToxTT);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Same pattern as the lymphoedema radios: the value is read from both radios, and neither
        /// checked stores null.
        /// </summary>
        private void _opt_EmpfehlungKoerperlTraining_CheckedChanged(object sender, EventArgs e)
        {
            if (_opt_EmpfehlungKoerperlTraining_Ja.Checked)
            {
                _BrkDocument.SoB_EmpfehlungKoerperlTraining = true;
            }
            else if (_opt_EmpfehlungKoerperlTraining_Nein.Checked)
            {
                _BrkDocument.SoB_EmpfehlungKoerperlTraining = false;
            }
            else
            {
                _BrkDocument.SoB_EmpfehlungKoerperlTraining = null;
            }
            this.Validator.ValidateField(_pnlKoerperlTraining);
            ValidateMandatoryFields();
        }

        private void _dtpNextDocumentation_ValueChanged(object sender, EventArgs e)
        {
            // The editor's Value is untyped and may be null when the date is cleared; a non-null
            // value is cast to DateTime.
            if (_dtpNextDocumentation.Value != null)
            {
                _BrkDocument.DocumentationGeneral.NextDocumentationPlanned = (DateTime)_dtpNextDocumentation.Value;
            }
            else
            {
                _BrkDocument.DocumentationGeneral.NextDocumentationPlanned = null;
            }
            // Unlike the other handlers, the editor itself is validated rather than its panel.
            this.Validator.ValidateField(_dtpNextDocumentation);
            ValidateMandatoryFields();
        }
        #endregion

    }
}
