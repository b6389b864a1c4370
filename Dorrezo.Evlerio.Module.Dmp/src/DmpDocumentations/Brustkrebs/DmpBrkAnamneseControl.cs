/*
 * Binds the anamnesis section of a breast-cancer documentation record to check boxes and radio
 * buttons, and marks which of its fields are mandatory. The caller sets Document first, which
 * caches the DocumentationBrk record and builds a DmpValidationHelper over it. The caller then
 * calls InitializeControls, which picks the layout by the document's pre-Q4-2018 check, copies
 * stored values into the controls, applies the cross-field rules and enabling, and attaches the
 * event handlers last. From then on, each CheckedChanged handler writes the control state back
 * into the record, asks Validator to check the affected panel and recolours the mandatory labels.
 * When IsPnp is false, PropertyChanged events for four entry fields on the record re-run enabling
 * and mandatory checks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
	[ToolboxItem(false)]
    public partial class DmpBrkAnamneseControl : UserControl
    {
		#region Constructor
		
		/// <summary>
		/// The controls start with the designer defaults and stay unbound until Document is set and
		/// InitializeControls runs.
		/// </summary>
		public DmpBrkAnamneseControl()
        {
			InitializeComponent();
		}
		
		#endregion
		
		#region Fields
        /// <summary>
        /// Set only through the Document property; _BrkDocument and _ValidationHelper are derived
        /// from it and must stay consistent with it.
        /// </summary>
        private DmpDocumentationDocument _Document;
        private DmpDocumentationBrustkrebs _BrkDocument;
        private DmpGuiValidationTool _Validator;
        private DmpValidationHelper _ValidationHelper;

        #endregion

        #region Properties
        /// <summary>
        /// Setting this rebuilds the cached breast-cancer record and a new validation helper. A
        /// null value throws at the DocumentationBrk access. It does not refresh the controls; call
        /// InitializeControls afterwards.
        /// </summary>
        internal DmpDocumentationDocument Document
        {
            get { return _Document; }
            set
            {
                _Document = value;
                _BrkDocument = _Document.DocumentationBrk;
                _ValidationHelper = new DmpValidationHelper(_Document.DocumentationBrk);
            } 
        }

        /// <summary>
        /// The change handlers call ValidateField on this without a null check, so it must be
        /// assigned before the user can change any box.
        /// </summary>
        public DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set
            {
                _Validator = value;
            }
        }

        #endregion

        #region InitializeControls
        /// <summary>
        /// Must run after Document is set. Values are loaded before InitializeEvents attaches the
        /// handlers, so filling the controls here does not write back into the record. It can be
        /// called again: InitializeEvents removes handlers before adding them, so they are never
        /// attached twice.
        /// </summary>
        internal void InitializeControls()
        {
            // The older layout shows all three panels. The newer layout hides the affected-breast
            // and treatment-status panels, shows the extra "OP geplant" box and renames "Keine
            // OP".
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018(_BrkDocument))
            {
                _pnlArtOperativeTherapie.Visible = true;
                _pnlBetroffeneBrust.Visible = true;
                _pnlAktBehandStatusOpVorgehen.Visible = true;
                _chkAOT_OPGeplant.Visible = false;
                _chkAOT_KeineOP.Text = "Keine OP";

                _lblAna_ArtOperativeTherapie.Text = SR.BrkAna_lblAna_ArtOperativeTherapie_Old;

                // A null Ana_BetroffeneBrust leaves the three boxes at their designer state, which
                // is unchecked.
                if (_BrkDocument.Ana_BetroffeneBrust != null)
                {
                    // GetValueOrDefault(false) turns an unset nullable flag into an unchecked box.
                    _chkBetroffeneBrust_Rechts.Checked = _BrkDocument.Ana_BetroffeneBrust.Rechts.GetValueOrDefault(false);
                    _chkBetroffeneBrust_Links.Checked = _BrkDocument.Ana_BetroffeneBrust.Links.GetValueOrDefault(false);
                    _chkBetroffeneBrust_Beidseits.Checked = _BrkDocument.Ana_BetroffeneBrust.Beidseits.GetValueOrDefault(false);
                }

                // With no stored value no radio button is checked. An enum value other than the
                // three listed also leaves all three unchecked.
                if (_BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue)
                {
                    if (_BrkDocument.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant)
                    {
                        _optAktBehandStatusOpVorgehen_OpGeplant.Checked = true;
                    }
                    else if (_BrkDocument.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant)
                    {
                        _optAktBehandStatusOpVorgehen_OpNichtGeplant.Checked = true;
                    }
                    else if (_BrkDocument.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.Postoperativ)
                    {
                        _optAktBehandStatusOpVorgehen_Postoperativ.Checked = true;
                    }
                }

                // Fixed height that fits all three panels of the older layout.
                this.Height = 181;
            }
            else
            {
                _pnlBetroffeneBrust.Visible = false;
                _pnlAktBehandStatusOpVorgehen.Visible = false;
                _pnlArtOperativeTherapie.Visible = true;
                _chkAOT_OPGeplant.Visible = true;
                _chkAOT_KeineOP.Text = "OP nicht geplant";

                _lblAna_ArtOperativeTherapie.Text = SR.BrkAna_lblAna_ArtOperativeTherapie;

                // Only the operative-therapy panel is visible, so the control shrinks to it plus
                // room for the group box frame, e.g. 73 + 40 = 113 pixels with the designer size.
                this.Height = _pnlArtOperativeTherapie.Height + 40;
            }

            // Shared by both layouts; in the older layout the hidden "OP geplant" box is still
            // loaded from the record.
            if (_BrkDocument.Ana_ArtOperativeTherapie != null)
            {
                _chkAOT_BET.Checked = _BrkDocument.Ana_ArtOperativeTherapie.BET.GetValueOrDefault(false);
                _chkAOT_Mastektomie.Checked = _BrkDocument.Ana_ArtOperativeTherapie.Mastektomie.GetValueOrDefault(false);
                _chkAOT_SentLymphkBiopsie.Checked = _BrkDocument.Ana_ArtOperativeTherapie.SentinelLymphknotenBiopsie.GetValueOrDefault(false);
                _chkAOT_AxilLymphonodektomie.Checked = _BrkDocument.Ana_ArtOperativeTherapie.AxillaereLymphonodektomie.GetValueOrDefault(false);
                _chkAOT_AnderesVorgehen.Checked = _BrkDocument.Ana_ArtOperativeTherapie.AnderesVorgehen.GetValueOrDefault(false);
                _chkAOT_KeineOP.Checked = _BrkDocument.Ana_ArtOperativeTherapie.KeineOP.GetValueOrDefault(false);
                _chkAOT_OPGeplant.Checked = _BrkDocument.Ana_ArtOperativeTherapie.OPGeplant.GetValueOrDefault(false);
            }
            // FieldLogicAll may uncheck loaded boxes to enforce exclusivity. Because handlers are
            // not attached yet, such changes stay in the controls only, and reach the record at
            // the next change of any operative-therapy box.
            FieldLogicAll();
            ValidateMandatoryFields();
            EnableFields();

            // Attaching events last keeps the programmatic changes made above from firing the
            // write-back handlers.
            InitializeEvents();
        }
        #endregion

        #region Events
        /// <summary>
        /// Each handler is removed before it is added, so repeated calls leave exactly one
        /// subscription per event.
        /// </summary>
        private void InitializeEvents()
        {
            this._chkBetroffeneBrust_Rechts.CheckedChanged -= new EventHandler(_chkBetroffeneBrust_CheckedChanged);
            this._chkBetroffeneBrust_Links.CheckedChanged -= new EventHandler(_chkBetroffeneBrust_CheckedChanged);
            this._chkBetroffeneBrust_Beidseits.CheckedChanged -= new EventHandler(_chkBetroffeneBrust_CheckedChanged);
            this._optAktBehandStatusOpVorgehen_OpGeplant.CheckedChanged -= new EventHandler(_optAktBehandStatusOpVorgehen_CheckedChanged);
            this._optAktBehandStatusOpVorgehen_OpNichtGeplant.CheckedChanged -= new EventHandler(_optAktBehandStatusOpVorgehen_CheckedChanged);
            this._optAktBehandStatusOpVorgehen_Postoperativ.CheckedChanged -= new EventHandler(_optAktBehandStatusOpVorgehen_CheckedChanged);
            this._chkAOT_BET.CheckedChanged -= new EventHandler(_chkArtOperativeTherapie_CheckedChanged);
            this._chkAOT_Mastektomie.CheckedChanged -= new EventHandler(_chkArtOperativeTherapie_CheckedChanged);
            this._chkAOT_SentLymphkBiopsie.CheckedChanged -= new EventHandler(_chkArtOperativeTherapie_CheckedChanged);
            this._chkAOT_AxilLymphonodektomie.CheckedChanged -= new EventHandler(_chkArtOperativeTherapie_CheckedChanged);
            this._chkAOT_AnderesVorgehen.CheckedChanged -= new EventHandler(_chkArtOperativeTherapie_CheckedChanged);
            this._chkAOT_KeineOP.CheckedChanged -= new EventHandler(_chkArtOperativeTherapie_CheckedChanged);
            this._chkAOT_OPGeplant.CheckedChanged -= new EventHandler(_chkArtOperativeTherapie_CheckedChanged);

            this._chkBetroffeneBrust_Rechts.CheckedChanged += new EventHandler(_chkBetroffeneBrust_CheckedChanged);
            this._chkBetroffeneBrust_Links.CheckedChanged += new EventHandler(_chkBetroffeneBrust_CheckedChanged);
            this._chkBetroffeneBrust_Beidseits.CheckedChanged += new EventHandler(_chkBetroffeneBrust_CheckedChanged);
            this._optAktBehandStatusOpVorgehen_OpGeplant.CheckedChanged += new EventHandler(_optAktBehandStatusOpVorgehen_CheckedChanged);
            this._optAktBehandStatusOpVorgehen_OpNichtGeplant.CheckedChanged += new EventHandler(_optAktBehandStatusOpVorgehen_CheckedChanged);
            this._optAktBehandStatusOpVorgehen_Postoperativ.CheckedChanged += new EventHandler(_optAktBehandStatusOpVorgehen_CheckedChanged);
            this._chkAOT_BET.CheckedChanged += new EventHandler(_chkArtOperativeTherapie_CheckedChanged);
            this._chkAOT_Mastektomie.CheckedChanged += new EventHandler(_chkArtOperativeTherapie_CheckedChanged);
            this._chkAOT_SentLymphkBiopsie.CheckedChanged += new EventHandler(_chkArtOperativeTherapie_CheckedChanged);
            this._chkAOT_AxilLymphonodektomie.CheckedChanged += new EventHandler(_chkArtOperativeTherapie_CheckedChanged);
            this._chkAOT_AnderesVorgehen.CheckedChanged += new EventHandler(_chkArtOperativeTherapie_CheckedChanged);
            this._chkAOT_KeineOP.CheckedChanged += new EventHandler(_chkArtOperativeTherapie_CheckedChanged);
            this._chkAOT_OPGeplant.CheckedChanged += new EventHandler(_chkArtOperativeTherapie_CheckedChanged);

            // The record subscription is removed first and only re-added when IsPnp is false, so
            // in the IsPnp case the control never reacts to changes of the entry fields.
            _BrkDocument.PropertyChanged -= _BrkDocument_PropertyChanged;
            this.Disposed -= new EventHandler(DmpBrkAnamneseControl_Disposed);
            // Disposal unhooks the record event so the record no longer holds a delegate to this
            // control.
            this.Disposed += new EventHandler(DmpBrkAnamneseControl_Disposed);
            if (this._BrkDocument.IsPnp == false)
            {
                _BrkDocument.PropertyChanged += _BrkDocument_PropertyChanged;
            }
        }

        private void DmpBrkAnamneseControl_Disposed(object sender, EventArgs e)
        {
            if (_BrkDocument != null)
            {
                _BrkDocument.PropertyChanged -= _BrkDocument_PropertyChanged;
            }
        }

        private void _BrkDocument_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are compared as literal strings and must match the record's
            // PropertyChanged names exactly. Any other property change is ignored.
            if (e.PropertyName == "Ein_ErstmanPrimaerTumor"
                || e.PropertyName == "Ein_ManifestKolatBrustkrebs"
                || e.PropertyName == "Ein_LokoregionaeresRezidiv"
                || e.PropertyName == "Ein_FernmetastErstGesichert"
                )
            {
                // Enabling runs before the mandatory check because disabling clears boxes. With
                // handlers attached, those clears write back into the record before the labels are
                // recoloured.
                EnableFields();
                ValidateMandatoryFields();
            }
        }

        #endregion
        #region EnableFields

        /// <summary>
        /// The section is editable when IsPnp is true or any of the five helper checks holds.
        /// Otherwise every panel is disabled and every box and radio button is cleared.
        /// </summary>
        private void EnableFields()
        {
            bool isAnyFieldEnabled = false;
            if (this._BrkDocument.IsPnp == true)
            {
                isAnyFieldEnabled = true;
            }
            if (_ValidationHelper.IsStdCheck1())
            {
                isAnyFieldEnabled = true;
            }
            if (_ValidationHelper.IsStdCheck2())
            {
                isAnyFieldEnabled = true;
            }
            if (_ValidationHelper.IsStdCheck3())
            {
                isAnyFieldEnabled = true;
            }
            if (_ValidationHelper.IsStdCheck4())
            {
                isAnyFieldEnabled = true;
            }
            if (_ValidationHelper.IsStdCheck5())
            {
                isAnyFieldEnabled = true;
            }
            // Enabling a panel restores each child's own Enabled value, so boxes disabled by
            // FieldLogicAOT stay disabled.
            if (isAnyFieldEnabled)
            {
                _pnlBetroffeneBrust.Enabled = true;
                _pnlAktBehandStatusOpVorgehen.Enabled = true;
                _pnlArtOperativeTherapie.Enabled = true;
                // In the IsPnp case the "OP geplant" status option stays disabled even though its
                // panel is enabled.
                if (this._BrkDocument.IsPnp == true)
                {
                    this._optAktBehandStatusOpVorgehen_OpGeplant.Enabled = false;
                }
            }
            else
            {
                // Once the handlers are attached, each uncheck of a box that was checked raises
                // CheckedChanged. The cleared values are then written into the record, and the
                // therapy object is replaced with one holding no true flags.
                _pnlBetroffeneBrust.Enabled = false;
                _chkBetroffeneBrust_Rechts.Checked = false;
                _chkBetroffeneBrust_Links.Checked = false;
                _chkBetroffeneBrust_Beidseits.Checked = false;

                _pnlAktBehandStatusOpVorgehen.Enabled = false;
                _optAktBehandStatusOpVorgehen_OpGeplant.Checked = false;
                _optAktBehandStatusOpVorgehen_OpNichtGeplant.Checked = false;
                _optAktBehandStatusOpVorgehen_Postoperativ.Checked = false;

                _pnlArtOperativeTherapie.Enabled = false;
                _chkAOT_BET.Checked = false;
                _chkAOT_Mastektomie.Checked = false;
                _chkAOT_SentLymphkBiopsie.Checked = false;
                _chkAOT_AxilLymphonodektomie.Checked = false;
                _chkAOT_AnderesVorgehen.Checked = false;
                _chkAOT_KeineOP.Checked = false;
                _chkAOT_OPGeplant.Checked = false;
            }
        }
        #endregion
        
        #region ValidateMandatoryFields
        /// <summary>
        /// Each label turns MANDATORY_COLOR or NON_MANDATORY_COLOR. The checks run in a fixed
        /// order, and checks 3 to 5 can only reset the flag to false, so they override checks 1 and
        /// 2. Example: check 1 true and check 3 true with nothing set gives not mandatory.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            // The affected-breast and treatment-status labels are only recoloured in the older
            // layout, where their panels are visible.
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018(_BrkDocument))
            {
                bool isBetroffeneBrustMandatory = false;

                // In the IsPnp case the affected breast is never marked mandatory, whatever its
                // value.
                if (this._BrkDocument.IsPnp == true)
                {
                    isBetroffeneBrustMandatory = false;
                }
                else
                {
                    if (this._ValidationHelper.IsStdCheck1() && !this._BrkDocument.Ana_BetroffeneBrust.IsSet)
                    {
                        isBetroffeneBrustMandatory = true;
                    }
                    if (this._ValidationHelper.IsStdCheck2() && !this._BrkDocument.Ana_BetroffeneBrust.IsSet)
                    {
                        isBetroffeneBrustMandatory = true;
                    }
                    if (this._ValidationHelper.IsStdCheck3())
                    {
                        isBetroffeneBrustMandatory = false;
                    }
                    if (this._ValidationHelper.IsStdCheck4())
                    {
                        isBetroffeneBrustMandatory = false;
                    }
                    if (this._ValidationHelper.IsStdCheck5())
                    {
                        isBetroffeneBrustMandatory = false;
                    }
                }
                if (isBetroffeneBrustMandatory)
                {
                    _lblAna_BetroffeneBrust.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                else
                {
                    _lblAna_BetroffeneBrust.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }

                bool isAktBehandStatusOpMandatory = false;
                // In the IsPnp case the status is mandatory only while it has no value, and checks
                // 1 to 5 are not consulted.
                if (this._BrkDocument.IsPnp == true)
                {
                    if (!this._BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue)
                    {
                        isAktBehandStatusOpMandatory = true;
                    }
                }
                else
                {
                    if (this._ValidationHelper.IsStdCheck1())
                    {
                        if (!this._BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue)
                        {
                            isAktBehandStatusOpMandatory = true;
                        }
                    }
                    if (this._ValidationHelper.IsStdCheck2())
                    {
                        if (!this._BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue)
                        {
                            isAktBehandStatusOpMandatory = true;
                        }
                    }
                    if (this._ValidationHelper.IsStdCheck3())
                    {
                        isAktBehandStatusOpMandatory = false;
                    }
                    if (this._ValidationHelper.IsStdCheck4())
                    {
                        isAktBehandStatusOpMandatory = false;
                    }
                    if (this._ValidationHelper.IsStdCheck5())
                    {
                        isAktBehandStatusOpMandatory = false;
                    }
                }
                if (isAktBehandStatusOpMandatory)
                {
                    _lblAna_AktBehandStatusOpVorgehen.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                else
                {
                    _lblAna_AktBehandStatusOpVorgehen.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
            }
            // Applies to both layouts. It follows the same pattern: IsPnp alone decides when true,
            // otherwise checks 1 and 2 can set the flag and checks 3 to 5 clear it.
            bool isArtOpTherapieMandatory = false;
            if (this._BrkDocument.IsPnp == true)
            {
                if (!this._BrkDocument.Ana_ArtOperativeTherapie.IsSet)
                {
                    isArtOpTherapieMandatory = true;
                }
            }
            else
            {
                if (this._ValidationHelper.IsStdCheck1())
                {
                    if (!this._BrkDocument.Ana_ArtOperativeTherapie.IsSet)
                    {
                        isArtOpTherapieMandatory = true;
                    }
                }
                if (this._ValidationHelper.IsStdCheck2())
                {
                    if (!this._BrkDocument.Ana_ArtOperativeTherapie.IsSet)
                    {
                        isArtOpTherapieMandatory = true;
                    }
                }
                if (this._ValidationHelper.IsStdCheck3())
                {
                    isArtOpTherapieMandatory = false;
                }
                if (this._ValidationHelper.IsStdCheck4())
                {
                    isArtOpTherapieMandatory = false;
                }
                if (this._ValidationHelper.IsStdCheck5())
                {
                    isArtOpTherapieMandatory = false;
                }
                // In the older layout, a status of planned or not planned surgery lifts the
                // requirement, since no completed operation is expected. Example: check 1 true,
                // nothing ticked, status OPGeplant gives not mandatory. This exception applies
                // only when IsPnp is false.
                if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018(_BrkDocument))
                {
                    if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen.HasValue)
                    {
                        if (this._BrkDocument.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant ||
                            this._BrkDocument.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant)
                        {
                            isArtOpTherapieMandatory = false;
                        }
                    }
                }
            }
            if (isArtOpTherapieMandatory)
            {
                _lblAna_ArtOperativeTherapie.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                _lblAna_ArtOperativeTherapie.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
        }
        #endregion

        #region FieldLogik
        #region FieldLogicAll
        /// <summary>
        /// The status-specific rule runs only in the older layout, where that panel is shown. The
        /// operative-therapy exclusivity always runs.
        /// </summary>
        private void FieldLogicAll()
        {
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018(_BrkDocument))
            {
                FieldLogicAktBehandStatusOpVorgehen();
            }
            FieldLogicAOT();
        }
        #endregion
        #region FieldLogicAktBehandStatusOpVorgehen
        private void FieldLogicAktBehandStatusOpVorgehen()
        {
        }
        #endregion
        #region FieldLogicAOT
        /// <summary>
        /// Keeps three groups mutually exclusive: "Keine OP", "OP geplant" and the five procedure
        /// boxes. A checked box from one group clears and disables the others. Example: ticking BET
        /// disables both "Keine OP" and "OP geplant"; unticking it again re-enables all seven.
        /// Boxes it unchecks can raise CheckedChanged again while handlers are attached, which
        /// re-enters this method through the therapy handler.
        /// </summary>
        private void FieldLogicAOT()
        {
            if (this._chkAOT_KeineOP.Checked || this._chkAOT_OPGeplant.Checked)
            {
                this._chkAOT_BET.Checked = false;
                this._chkAOT_BET.Enabled = false;
                this._chkAOT_Mastektomie.Checked = false;
                this._chkAOT_Mastektomie.Enabled = false;
                this._chkAOT_SentLymphkBiopsie.Checked = false;
                this._chkAOT_SentLymphkBiopsie.Enabled = false;
                this._chkAOT_AxilLymphonodektomie.Checked = false;
                this._chkAOT_AxilLymphonodektomie.Enabled = false;
                this._chkAOT_AnderesVorgehen.Checked = false;
                this._chkAOT_AnderesVorgehen.Enabled = false;
                // Whichever of "Keine OP" and "OP geplant" is checked stays usable; "Keine OP"
                // takes precedence if both were loaded checked.
                if (this._chkAOT_KeineOP.Checked)
                {
                    this._chkAOT_OPGeplant.Checked = false;
                    this._chkAOT_OPGeplant.Enabled = false;
                }
                else
                {
                    this._chkAOT_KeineOP.Checked = false;
                    this._chkAOT_KeineOP.Enabled = false;
                }
            }
            else
            {
                if (this._chkAOT_BET.Checked || this._chkAOT_Mastektomie.Checked ||
                    this._chkAOT_SentLymphkBiopsie.Checked || this._chkAOT_AxilLymphonodektomie.Checked ||
                    this._chkAOT_AnderesVorgehen.Checked)
                {
                    this._chkAOT_KeineOP.Checked = false;
                    this._chkAOT_KeineOP.Enabled = false;
                    this._chkAOT_OPGeplant.Checked = false;
                    this._chkAOT_OPGeplant.Enabled = false;
                }
                else
                {
                    // Reaching this branch means every one of the seven boxes is unchecked, so all
                    // are enabled again to allow a fresh choice.
                    if (this._chkAOT_BET.Checked == false && this._chkAOT_Mastektomie.Checked == false &&
                    this._chkAOT_SentLymphkBiopsie.Checked == false && this._chkAOT_AxilLymphonodektomie.Checked == false &&
                    this._chkAOT_AnderesVorgehen.Checked == false &&
                    this._chkAOT_KeineOP.Checked == false && this._chkAOT_OPGeplant.Checked == false)
                    {
                        this._chkAOT_BET.Enabled = true;
                        this._chkAOT_Mastektomie.Enabled = true;
                        this._chkAOT_SentLymphkBiopsie.Enabled = true;
                        this._chkAOT_AxilLymphonodektomie.Enabled = true;
                        this._chkAOT_AnderesVorgehen.Enabled = true;
                        this._chkAOT_KeineOP.Enabled = true;
                        this._chkAOT_OPGeplant.Enabled = true;
                    }
                }
            }
        }
        #endregion
        #endregion

        #region EventHandling
        #region BetroffeneBrust
        /// <summary>
        /// Writes all three flags into the existing Ana_BetroffeneBrust object rather than
        /// replacing it, then validates the panel and recolours the labels.
        /// </summary>
        private void _chkBetroffeneBrust_CheckedChanged(object sender, EventArgs e)
        {
            this._BrkDocument.Ana_BetroffeneBrust.Rechts = this._chkBetroffeneBrust_Rechts.Checked;
            this._BrkDocument.Ana_BetroffeneBrust.Links = this._chkBetroffeneBrust_Links.Checked;
            this._BrkDocument.Ana_BetroffeneBrust.Beidseits = this._chkBetroffeneBrust_Beidseits.Checked;
            this.Validator.ValidateField(this._pnlBetroffeneBrust);
            this.ValidateMandatoryFields();
        }
        #endregion
        #region AktBehandStatusVorWasch
        /// <summary>
        /// Maps whichever radio button is checked to the enum. When none is checked the stored
        /// status becomes null.
        /// </summary>
        void _optAktBehandStatusOpVorgehen_CheckedChanged(object sender, EventArgs e)
        {
            FieldLogicAktBehandStatusOpVorgehen();
            if (this._optAktBehandStatusOpVorgehen_OpGeplant.Checked)
            {
                this._BrkDocument.Ana_AktBehandStatusOpVorgehen = DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant;
            }
            else if (this._optAktBehandStatusOpVorgehen_OpNichtGeplant.Checked)
            {
                this._BrkDocument.Ana_AktBehandStatusOpVorgehen = DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant;
            }
            else if (this._optAktBehandStatusOpVorgehen_Postoperativ.Checked)
            {
                this._BrkDocument.Ana_AktBehandStatusOpVorgehen = DmpBK_Ana_AktBehandStatusOpVorgehen.Postoperativ;
            }
            else
            {
                this._BrkDocument.Ana_AktBehandStatusOpVorgehen = null;
            }
            // The therapy panel is validated too, because in the older layout its mandatory state
            // depends on this status.
            this._Validator.ValidateField(this._pnlAktBehandStatusOpVorgehen);
            this._Validator.ValidateField(this._pnlArtOperativeTherapie);
            this.ValidateMandatoryFields();
        }
        #endregion
        #region ArtOperativeTherapie
        /// <summary>
        /// Exclusivity is applied first, so the object built below reflects the box states after
        /// FieldLogicAOT has cleared any conflicting ones.
        /// </summary>
        void _chkArtOperativeTherapie_CheckedChanged(object sender, EventArgs e)
        {
            FieldLogicAOT();
            // A fresh object replaces the stored one on every change. Only checked boxes get true;
            // unchecked ones are left unassigned rather than set to false.
            DmpBK_Ana_ArtOperativeTherapie artOperativeTherapie = new DmpBK_Ana_ArtOperativeTherapie();
            if (this._chkAOT_BET.Checked == true)
            {
                artOperativeTherapie.BET = true;
            }
            if (this._chkAOT_Mastektomie.Checked == true)
            {
                artOperativeTherapie.Mastektomie = true;
            }
            if (this._chkAOT_SentLymphkBiopsie.Checked == true)
            {
                artOperativeTherapie.SentinelLymphknotenBiopsie = true;
            }
            if (this._chkAOT_AxilLymphonodektomie.Checked == true)
            {
                artOperativeTherapie.AxillaereLymphonodektomie = true;
            }
            if (this._chkAOT_AnderesVorgehen.Checked == true)
            {
                artOperativeTherapie.AnderesVorgehen = true;
            }
            if (this._chkAOT_KeineOP.Checked == true)
            {
                artOperativeTherapie.KeineOP = true;
            }
            if (this._chkAOT_OPGeplant.Checked == true)
            {
                artOperativeTherapie.OPGeplant = true;
            }
            this._BrkDocument.Ana_ArtOperativeTherapie = artOperativeTherapie;
            this._Validator.ValidateField(this._pnlArtOperativeTherapie);
            // Recolouring follows validation so the therapy label reflects the newly stored
            // object's IsSet value.
            this.ValidateMandatoryFields();
        }
        #endregion

        #endregion
    }
}
