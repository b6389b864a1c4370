/*
 * Shows and edits the findings and therapy of distant metastases in a breast cancer DMP
 * documentation as a WinForms user control. A caller sets Document, assigns Validator, then calls
 * InitializeControls. InitializeControls picks a layout by whether DmpUtilities reports the
 * documentation as pre-Q4-2018, loads the checkbox states from the documentation, applies each
 * group's exclusivity rules, colours mandatory labels and wires the event handlers. Each checkbox
 * group's handler writes its group back into the documentation, asks Validator to validate the
 * group's panel and recolours the labels. Changes to the documentation's entry properties trigger
 * the same revalidation, but only for non-PNP documentations.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
    [ToolboxItem(false)]
    public partial class DmpBrkBefuTheraFernmControl : UserControl
    {
        #region Members

        /// <summary>
        /// Holds the document last assigned through Document; its DocumentationBrk is cached in
        /// _BrkDocument.
        /// </summary>
        private DmpDocumentationDocument _Document;
        /// <summary>
        /// Breast cancer part of the document that all loading, write-back and mandatory checks
        /// read and change; null until Document is first set.
        /// </summary>
        private DmpDocumentationBrustkrebs _BrkDocument;
        /// <summary>
        /// Assigned from outside; the handlers call it directly, so it must be set before any
        /// checkbox or document event can fire.
        /// </summary>
        private DmpGuiValidationTool _Validator;
        /// <summary>
        /// Rebuilt from DocumentationBrk on every Document assignment; its Field10PD to Field13PD
        /// IsDefined flags decide which labels are coloured as mandatory.
        /// </summary>
        private DmpValidationHelper _ValidationHelper;

        #endregion

        #region Initialization

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public DmpBrkBefuTheraFernmControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        internal DmpDocumentationDocument Document
        {
            // The setter only swaps references; the checkboxes are not refreshed here, so
            // InitializeControls must be called after assigning a new document.
            set
            {
                // Detaches the handler from the previous Brk documentation first, so a replaced
                // document no longer triggers revalidation of this control; InitializeEvents
                // reattaches it to the new one.
                if (_BrkDocument != null)
                {
                    ((DmpDocumentation)_BrkDocument).PropertyChanged -= new PropertyChangedEventHandler(_BrkDocument_PropertyChanged);
                }
                _Document = value;
                // Reads value.DocumentationBrk directly, so assigning null throws here.
                _BrkDocument = _Document.DocumentationBrk;
                _ValidationHelper = new DmpValidationHelper(_Document.DocumentationBrk);
            }
            get
            {                
                return _Document; 
            }
        }

        /// <summary>
        /// False while no Brk documentation is set. Otherwise it decides the layout, which
        /// Lokalisation property the second checkbox writes (Lunge or ZNS), and which therapy group
        /// gets its handlers wired.
        /// </summary>
        private bool IsOldInterfaceVersion
        {
            get 
            {
                if (_BrkDocument == null)
                {
                    return false;
                }
                
                return Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018(_BrkDocument);
            }
        }

        public DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set { _Validator = value; }
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// On the first call no CheckedChanged handlers are attached yet, so setting Checked while
        /// loading does not write back into the documentation; events are wired only at the end.
        /// </summary>
        internal void InitializeControls()
        {
            if (IsOldInterfaceVersion)
            {
                // Old layout: the two shared checkboxes read "Leber" and "Lunge", and the second
                // one is loaded from Lokalisation.Lunge.
                _lblBTF_Lokalisation.Text = SR.BrkBefuTheraFernmCtrl_Lokalisation_Old;
                _chkLOK_Leber_Viszeral.Text = "Leber";
                _chkLOK_Lunge_ZNS.Text = "Lunge";

                if (_BrkDocument.BTF_Lokalisation != null)
                {
                    _chkLOK_Lunge_ZNS.Checked = _BrkDocument.BTF_Lokalisation.Lunge.GetValueOrDefault(false);
                }

                // The old interface shows the ongoing or completed therapy panel and hides the
                // Denosumab panel.
                _pnlAndAbgTherapie.Visible = true;
                _pnlDenosumabTheraKnochMet.Visible = false;
                _lblBTF_BisphoTheraKnochMet.Text = SR.BrkBefuTheraFernmCtrl_BisphoTheraKnochMet_Old;

                if (_BrkDocument.BTF_AndAbgTherapie != null)
                {
                    _chkAAT_Operativ.Checked = _BrkDocument.BTF_AndAbgTherapie.Operativ.GetValueOrDefault(false);
                    _chkAAT_Strahlentherapie.Checked = _BrkDocument.BTF_AndAbgTherapie.Strahlentherapie.GetValueOrDefault(false);
                    _chkAAT_Chemotherapie.Checked = _BrkDocument.BTF_AndAbgTherapie.Chemotherapie.GetValueOrDefault(false);
                    _chkAAT_EndoTherapie.Checked = _BrkDocument.BTF_AndAbgTherapie.EndokrineTherapie.GetValueOrDefault(false);
                    _chkAAT_Andere.Checked = _BrkDocument.BTF_AndAbgTherapie.Andere.GetValueOrDefault(false);
                    _chkAAT_Keine.Checked = _BrkDocument.BTF_AndAbgTherapie.Keine.GetValueOrDefault(false);
                }

                // Height adds the three visible panel heights from the designer and 60: 50 + 98 +
                // 63 + 60 = 271.
                Height = _pnlLokalisation.Height + _pnlAndAbgTherapie.Height + _pnlBisphoTheraKnochMet.Height + 60;
            }
            else
            {
                // New layout: the same checkboxes are relabelled "viszeral" and "ZNS"; the first
                // still maps to Lokalisation.Leber, the second to Lokalisation.ZNS.
                _lblBTF_Lokalisation.Text = SR.BrkBefuTheraFernmCtrl_Lokalisation;
                _chkLOK_Leber_Viszeral.Text = "viszeral";
                _chkLOK_Lunge_ZNS.Text = "ZNS";
                
                if (_BrkDocument.BTF_Lokalisation != null)
                {
                    _chkLOK_Lunge_ZNS.Checked = _BrkDocument.BTF_Lokalisation.ZNS.GetValueOrDefault(false);
                }

                // The new interface hides the therapy panel and shows the Denosumab panel instead.
                _pnlAndAbgTherapie.Visible = false;
                _pnlDenosumabTheraKnochMet.Visible = true;
                _lblBTF_BisphoTheraKnochMet.Text = SR.BrkBefuTheraFernmCtrl_BisphoTheraKnochMet;

                if (_BrkDocument.BTF_DenosumabTheraKnochMet != null)
                {
                    // A null JaNein leaves both Ja and Nein unchecked; true checks Ja, false
                    // checks Nein; Kontraindikation is loaded independently below.
                    if (_BrkDocument.BTF_DenosumabTheraKnochMet.JaNein.HasValue)
                    {
                        if (_BrkDocument.BTF_DenosumabTheraKnochMet.JaNein.Value)
                        {
                            _chkDTK_Ja.Checked = true;
                        }
                        else if (!_BrkDocument.BTF_DenosumabTheraKnochMet.JaNein.Value)
                        {
                            _chkDTK_Nein.Checked = true;
                        }
                    }

                    _chkDTK_Kontraindikation.Checked = _BrkDocument.BTF_DenosumabTheraKnochMet.Kontraindikation.GetValueOrDefault(false);
                }

                // Height here is 50 + 63 + 63 + 60 = 236, the therapy panel being hidden.
                Height = _pnlLokalisation.Height + _pnlBisphoTheraKnochMet.Height + _pnlDenosumabTheraKnochMet.Height + 60;
            }
            
            // Leber, Knochen and Andere are loaded in both versions; Leber appears under the
            // "viszeral" caption in the new layout.
            if (_BrkDocument.BTF_Lokalisation != null)
            {
                _chkLOK_Leber_Viszeral.Checked = _BrkDocument.BTF_Lokalisation.Leber.GetValueOrDefault(false);
                _chkLOK_Knochen.Checked = _BrkDocument.BTF_Lokalisation.Knochen.GetValueOrDefault(false);
                _chkLOK_Andere.Checked = _BrkDocument.BTF_Lokalisation.Andere.GetValueOrDefault(false);
            }

            // Same mapping as the Denosumab group: null JaNein checks neither Ja nor Nein.
            if (_BrkDocument.BTF_BisphoTheraKnochMet != null)
            {
                if (_BrkDocument.BTF_BisphoTheraKnochMet.JaNein.HasValue)
                {
                    if (_BrkDocument.BTF_BisphoTheraKnochMet.JaNein.Value)
                    {
                        _chkBTK_Ja.Checked = true;
                    }
                    else if (!_BrkDocument.BTF_BisphoTheraKnochMet.JaNein.Value)
                    {
                        _chkBTK_Nein.Checked = true;
                    }
                }

                _chkBTK_Kontraindikation.Checked = _BrkDocument.BTF_BisphoTheraKnochMet.Kontraindikation.GetValueOrDefault(false);
            }

            // Exclusivity logic runs on the loaded values, so it may uncheck boxes that conflict
            // with a checked exclusive one and disables the others; then labels are coloured, and
            // handlers are wired last.
            FieldLogicAll();
            ValidateMandatoryFields();
            InitializeEvents();

        }

        /// <summary>
        /// Each handler is removed before it is added, so calling InitializeControls again leaves
        /// one subscription per checkbox. The old version wires the therapy group, the new version
        /// the Denosumab group; Lokalisation and Bisphosphonat are wired in both.
        /// </summary>
        private void InitializeEvents()
        {
            // disconnect event handlers (to prevent multiple registrations)
            _chkLOK_Leber_Viszeral.CheckedChanged -= _chkLokalisation_CheckedChanged;
            _chkLOK_Lunge_ZNS.CheckedChanged -= _chkLokalisation_CheckedChanged;
            _chkLOK_Knochen.CheckedChanged -= _chkLokalisation_CheckedChanged;
            _chkLOK_Andere.CheckedChanged -= _chkLokalisation_CheckedChanged;

            if (IsOldInterfaceVersion)
            {
                _chkAAT_Operativ.CheckedChanged -= _chkAndAbgTherapie_CheckedChanged;
                _chkAAT_Strahlentherapie.CheckedChanged -= _chkAndAbgTherapie_CheckedChanged;
                _chkAAT_Chemotherapie.CheckedChanged -= _chkAndAbgTherapie_CheckedChanged;
                _chkAAT_EndoTherapie.CheckedChanged -= _chkAndAbgTherapie_CheckedChanged;
                _chkAAT_Andere.CheckedChanged -= _chkAndAbgTherapie_CheckedChanged;
                _chkAAT_Keine.CheckedChanged -= _chkAndAbgTherapie_CheckedChanged;
            }
            else
            {
                _chkDTK_Ja.CheckedChanged -= _chkDTK_CheckedChanged;
                _chkDTK_Nein.CheckedChanged -= _chkDTK_CheckedChanged;
                _chkDTK_Kontraindikation.CheckedChanged -= _chkDTK_CheckedChanged;
            }

            _chkBTK_Ja.CheckedChanged -= _chkBisphoTheraKnochMet_CheckedChanged;
            _chkBTK_Nein.CheckedChanged -= _chkBisphoTheraKnochMet_CheckedChanged;
            _chkBTK_Kontraindikation.CheckedChanged -= _chkBisphoTheraKnochMet_CheckedChanged;

            // connect event handlers    
            _chkLOK_Leber_Viszeral.CheckedChanged += _chkLokalisation_CheckedChanged;
            _chkLOK_Lunge_ZNS.CheckedChanged += _chkLokalisation_CheckedChanged;
            _chkLOK_Knochen.CheckedChanged += _chkLokalisation_CheckedChanged;
            _chkLOK_Andere.CheckedChanged += _chkLokalisation_CheckedChanged;
            if (IsOldInterfaceVersion)
            {
                _chkAAT_Operativ.CheckedChanged += _chkAndAbgTherapie_CheckedChanged;
                _chkAAT_Strahlentherapie.CheckedChanged += _chkAndAbgTherapie_CheckedChanged;
                _chkAAT_Chemotherapie.CheckedChanged += _chkAndAbgTherapie_CheckedChanged;
                _chkAAT_EndoTherapie.CheckedChanged += _chkAndAbgTherapie_CheckedChanged;
                _chkAAT_Andere.CheckedChanged += _chkAndAbgTherapie_CheckedChanged;
                _chkAAT_Keine.CheckedChanged += _chkAndAbgTherapie_CheckedChanged;
            }
            else
            {
                _chkDTK_Ja.CheckedChanged += _chkDTK_CheckedChanged;
                _chkDTK_Nein.CheckedChanged += _chkDTK_CheckedChanged;
                _chkDTK_Kontraindikation.CheckedChanged += _chkDTK_CheckedChanged;
            }
            _chkBTK_Ja.CheckedChanged += _chkBisphoTheraKnochMet_CheckedChanged;
            _chkBTK_Nein.CheckedChanged += _chkBisphoTheraKnochMet_CheckedChanged;
            _chkBTK_Kontraindikation.CheckedChanged += _chkBisphoTheraKnochMet_CheckedChanged;

            // Event-Handler fuer PropertyChanged
            if (_BrkDocument.IsPnp == false)
            {
                ((DmpDocumentation)_BrkDocument).PropertyChanged -= new PropertyChangedEventHandler(_BrkDocument_PropertyChanged);
                ((DmpDocumentation)_BrkDocument).PropertyChanged += new PropertyChangedEventHandler(_BrkDocument_PropertyChanged);
            }
        }

        /// <summary>
        /// Reacts only to the four Ein_ properties and ignores every other property name; it
        /// recolours the labels and has Validator recheck the Lokalisation and therapy panels.
        /// </summary>
        void _BrkDocument_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Ein_ErstmanPrimaerTumor"
                || e.PropertyName == "Ein_ManifestKolatBrustkrebs"
                || e.PropertyName == "Ein_LokoregionaeresRezidiv"
                || e.PropertyName == "Ein_FernmetastErstGesichert")
            {
                ValidateMandatoryFields();
                Validator.ValidateField(_pnlLokalisation);
                Validator.ValidateField(_pnlAndAbgTherapie);
            }
        }

        private void EnableFields()
        {
            if (_BrkDocument.IsPnp == false)
            {
                
            }
        }

        /// <summary>
        /// Sets each group label to MANDATORY_COLOR or NON_MANDATORY_COLOR. For PNP documentations
        /// nothing runs, so the labels keep whatever colour they had.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            // Pflichtfelder nur prüfen, wenn keine PNP-Ablage
            if (_BrkDocument.IsPnp == false)
            {
                // Lokalisation
                bool lokalisationIsMandatory = false;

                // Lokalisation becomes mandatory when Field13PD is defined and no Lokalisation
                // value is set.
                if (_ValidationHelper.Field13PD.IsDefined)
                {
                    if (_BrkDocument.BTF_Lokalisation.IsSet == false)
                    {
                        lokalisationIsMandatory = true;
                    }
                }
                // Net effect with the check above: mandatory exactly when Field13PD is defined and
                // Lokalisation is unset; e.g. Field10PD defined, Field13PD not defined leaves the
                // flag false.
                if (_ValidationHelper.Field10PD.IsDefined
                    || _ValidationHelper.Field11PD.IsDefined
                    || _ValidationHelper.Field12PD.IsDefined)
                {
                    if (_ValidationHelper.Field13PD.IsDefined == false)
                    {
                        lokalisationIsMandatory = false;    // ungueltiger Datensatz
                    }
                }

                if (lokalisationIsMandatory == true)
                {
                    _lblBTF_Lokalisation.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                else
                {
                    _lblBTF_Lokalisation.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }

                // old interface
                if (IsOldInterfaceVersion)
                {
                    // AndAbgTherapie
                    bool andAbgTherapieIsMandatory = false;

                    if (_ValidationHelper.Field13PD.IsDefined)
                    {
                        if (_BrkDocument.BTF_AndAbgTherapie.IsSet == false)
                        {
                            andAbgTherapieIsMandatory = true;
                        }
                    }
                    if (_ValidationHelper.Field10PD.IsDefined
                        || _ValidationHelper.Field11PD.IsDefined
                        || _ValidationHelper.Field12PD.IsDefined)
                    {
                        if (_ValidationHelper.Field13PD.IsDefined == false)
                        {
                            andAbgTherapieIsMandatory = false;    // ungueltiger Datensatz
                        }
                    }

                    if (andAbgTherapieIsMandatory == true)
                    {
                        _lblBTF_AndAbgTherapie.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblBTF_AndAbgTherapie.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                }

                // BisphoTheraKnochMet
                bool bisphoTheraKnochMetIsMandatory = false;

                // Mandatory only if Field13PD is defined, Lokalisation is set, Knochen equals true
                // (a null or false Knochen fails bool.Equals) and no Bisphosphonat value is set;
                // e.g. ticking Knochen with Field13PD defined and an empty Bisphosphonat group
                // turns its label to the mandatory colour.
                if (_ValidationHelper.Field13PD.IsDefined
                    && _BrkDocument.BTF_Lokalisation.IsSet
                    && bool.Equals(_BrkDocument.BTF_Lokalisation.Knochen, true))
                {
                    if (_BrkDocument.BTF_BisphoTheraKnochMet.IsSet == false)
                    {
                        bisphoTheraKnochMetIsMandatory = true;
                    }
                }

                if (bisphoTheraKnochMetIsMandatory)
                {
                    _lblBTF_BisphoTheraKnochMet.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                else
                {
                    _lblBTF_BisphoTheraKnochMet.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }

                // DenosumabTheraKnochMet
                bool denosumabTheraKnochMetIsMandatory = false;

                // Same rule for Denosumab; it is evaluated in both versions, even though the panel
                // is hidden in the old layout.
                if (_ValidationHelper.Field13PD.IsDefined
                    && _BrkDocument.BTF_Lokalisation.IsSet
                    && bool.Equals(_BrkDocument.BTF_Lokalisation.Knochen, true))
                {
                    if (_BrkDocument.BTF_DenosumabTheraKnochMet.IsSet == false)
                    {
                        denosumabTheraKnochMetIsMandatory = true;
                    }
                }

                if (denosumabTheraKnochMetIsMandatory)
                {
                    _lblBTF_DenosumabTheraKnochMet.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                else
                {
                    _lblBTF_DenosumabTheraKnochMet.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
            }
        }

        /// <summary>
        /// Applies all three groups' rules, including the therapy and Denosumab groups whose panel
        /// may be hidden.
        /// </summary>
        private void FieldLogicAll()
        {
            FieldLogicAAT();
            FieldLogicBTK();
            FieldLogicDTK();
        }

        /// <summary>
        /// "Keine" excludes the other five: checking it unchecks and disables them, while checking
        /// any other disables Keine. Only when none of the six is checked are all re-enabled; e.g.
        /// check Operativ, Keine is disabled; uncheck Operativ, all six are enabled again. Once
        /// handlers are wired, setting Checked here raises CheckedChanged again and re-enters the
        /// group handler.
        /// </summary>
        private void FieldLogicAAT()
        {
            if (_chkAAT_Keine.Checked)
            {
                _chkAAT_Operativ.Checked = false;
                _chkAAT_Operativ.Enabled = false;
                _chkAAT_Strahlentherapie.Checked = false;
                _chkAAT_Strahlentherapie.Enabled = false;
                _chkAAT_Chemotherapie.Checked = false;
                _chkAAT_Chemotherapie.Enabled = false;
                _chkAAT_EndoTherapie.Checked = false;
                _chkAAT_EndoTherapie.Enabled = false;
                _chkAAT_Andere.Checked = false;
                _chkAAT_Andere.Enabled = false;
            }
            else if (_chkAAT_Operativ.Checked
                || _chkAAT_Strahlentherapie.Checked
                || _chkAAT_Chemotherapie.Checked
                || _chkAAT_EndoTherapie.Checked
                || _chkAAT_Andere.Checked)
            {
                _chkAAT_Keine.Checked = false;
                _chkAAT_Keine.Enabled = false;
            }
            if (!_chkAAT_Operativ.Checked
                && !_chkAAT_Strahlentherapie.Checked
                && !_chkAAT_Chemotherapie.Checked
                && !_chkAAT_EndoTherapie.Checked
                && !_chkAAT_Andere.Checked
                && !_chkAAT_Keine.Checked)
            {
                _chkAAT_Operativ.Enabled = true;
                _chkAAT_Strahlentherapie.Enabled = true;
                _chkAAT_Chemotherapie.Enabled = true;
                _chkAAT_EndoTherapie.Enabled = true;
                _chkAAT_Andere.Enabled = true;
                _chkAAT_Keine.Enabled = true;
            }
        }

        /// <summary>
        /// Ja excludes Nein and Kontraindikation, while Nein and Kontraindikation may be checked
        /// together and then only disable Ja; all three are re-enabled when none is checked.
        /// </summary>
        private void FieldLogicBTK()
        {
            if (_chkBTK_Ja.Checked )
            {
                _chkBTK_Nein.Checked = false;
                _chkBTK_Nein.Enabled = false;
                _chkBTK_Kontraindikation.Checked = false;
                _chkBTK_Kontraindikation.Enabled = false;
            }
            else if (_chkBTK_Nein.Checked
                || _chkBTK_Kontraindikation.Checked )
            {
                _chkBTK_Ja.Checked = false;
                _chkBTK_Ja.Enabled = false;
            }
            if (!_chkBTK_Ja.Checked
                && !_chkBTK_Nein.Checked
                && !_chkBTK_Kontraindikation.Checked)
            {
                _chkBTK_Ja.Enabled = true;
                _chkBTK_Nein.Enabled = true;
                _chkBTK_Kontraindikation.Enabled = true;
            }
        }

        /// <summary>
        /// Same rules as the Bisphosphonat group, applied to the Denosumab checkboxes.
        /// </summary>
        private void FieldLogicDTK()
        {
            if (_chkDTK_Ja.Checked)
            {
                _chkDTK_Nein.Checked = false;
                _chkDTK_Nein.Enabled = false;
                _chkDTK_Kontraindikation.Checked = false;
                _chkDTK_Kontraindikation.Enabled = false;
            }
            else if (_chkDTK_Nein.Checked
                || _chkDTK_Kontraindikation.Checked)
            {
                _chkDTK_Ja.Checked = false;
                _chkDTK_Ja.Enabled = false;
            }
            if (!_chkDTK_Ja.Checked
                && !_chkDTK_Nein.Checked
                && !_chkDTK_Kontraindikation.Checked)
            {
                _chkDTK_Ja.Enabled = true;
                _chkDTK_Nein.Enabled = true;
                _chkDTK_Kontraindikation.Enabled = true;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Any Lokalisation change rewrites all four flags from the checkboxes.
        /// </summary>
        private void _chkLokalisation_CheckedChanged(object sender, EventArgs e)
        {
            _BrkDocument.BTF_Lokalisation.Leber = _chkLOK_Leber_Viszeral.Checked;

            // The property not used by this interface version is set to null, so only Lunge (old)
            // or ZNS (new) carries the second checkbox's value.
            if (IsOldInterfaceVersion)
            {
                _BrkDocument.BTF_Lokalisation.ZNS = null;
                _BrkDocument.BTF_Lokalisation.Lunge = _chkLOK_Lunge_ZNS.Checked;
            }
            else
            {
                _BrkDocument.BTF_Lokalisation.Lunge = null;
                _BrkDocument.BTF_Lokalisation.ZNS = _chkLOK_Lunge_ZNS.Checked;
            }

            _BrkDocument.BTF_Lokalisation.Knochen = _chkLOK_Knochen.Checked;
            _BrkDocument.BTF_Lokalisation.Andere = _chkLOK_Andere.Checked;

            // Labels are recoloured afterwards because Knochen decides whether the Bisphosphonat
            // and Denosumab groups are mandatory.
            Validator.ValidateField(_pnlLokalisation);
            ValidateMandatoryFields();
        }

        private void _chkAndAbgTherapie_CheckedChanged(object sender, EventArgs e)
        {
            // Exclusivity runs first so the values written back reflect any boxes it unchecked.
            FieldLogicAAT();

            _BrkDocument.BTF_AndAbgTherapie.Operativ = _chkAAT_Operativ.Checked;
            _BrkDocument.BTF_AndAbgTherapie.Strahlentherapie = _chkAAT_Strahlentherapie.Checked;
            _BrkDocument.BTF_AndAbgTherapie.Chemotherapie = _chkAAT_Chemotherapie.Checked;
            _BrkDocument.BTF_AndAbgTherapie.EndokrineTherapie = _chkAAT_EndoTherapie.Checked;
            _BrkDocument.BTF_AndAbgTherapie.Andere = _chkAAT_Andere.Checked;
            _BrkDocument.BTF_AndAbgTherapie.Keine = _chkAAT_Keine.Checked;

            Validator.ValidateField(_pnlAndAbgTherapie);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// JaNein is true for Ja, false for Nein and null when neither is checked; Kontraindikation
        /// is stored separately, so Nein plus Kontraindikation gives JaNein false and
        /// Kontraindikation true.
        /// </summary>
        private void _chkBisphoTheraKnochMet_CheckedChanged(object sender, EventArgs e)
        {
            FieldLogicBTK();

            if (_chkBTK_Ja.Checked)
            {
                _BrkDocument.BTF_BisphoTheraKnochMet.JaNein = true;
            }
            else if (_chkBTK_Nein.Checked)
            {
                _BrkDocument.BTF_BisphoTheraKnochMet.JaNein = false;
            }
            else
            {
                _BrkDocument.BTF_BisphoTheraKnochMet.JaNein = null;
            }

            _BrkDocument.BTF_BisphoTheraKnochMet.Kontraindikation = _chkBTK_Kontraindikation.Checked;

            Validator.ValidateField(_pnlBisphoTheraKnochMet);
            ValidateMandatoryFields();
        }

        private void _chkDTK_CheckedChanged(object sender, EventArgs e)
        {
            FieldLogicDTK();

            // Ja or Nein replaces the stored object with a new instance before setting JaNein;
            // with neither checked the existing object is kept and only JaNein is cleared.
            if (_chkDTK_Ja.Checked)
            {
                _BrkDocument.BTF_DenosumabTheraKnochMet = new DmpBK_BTF_DenosumabTheraKnochMet();
                _BrkDocument.BTF_DenosumabTheraKnochMet.JaNein = true;
            }
            else if (_chkDTK_Nein.Checked)
            {
                _BrkDocument.BTF_DenosumabTheraKnochMet = new DmpBK_BTF_DenosumabTheraKnochMet();
                _BrkDocument.BTF_DenosumabTheraKnochMet.JaNein = false;
            }
            else
            {
                _BrkDocument.BTF_DenosumabTheraKnochMet.JaNein = null;
            }

            // Kontraindikation is written onto whichever object is current after the branch above,
            // including a freshly created one.
            _BrkDocument.BTF_DenosumabTheraKnochMet.Kontraindikation = _chkDTK_Kontraindikation.Checked;

            Validator.ValidateField(_pnlDenosumabTheraKnochMet);
            ValidateMandatoryFields();
        }

        #endregion
    }
}
