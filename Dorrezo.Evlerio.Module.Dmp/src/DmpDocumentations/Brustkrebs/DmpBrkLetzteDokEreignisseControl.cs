/*
 * Binds the breast-cancer documentation's "events since the last documentation" fields to the
 * controls built in InitializeComponent and keeps both in step. The Document setter picks up the
 * breast-cancer sub-document, and InitializeControls then labels the controls for the old or new
 * interface version, copies the stored values in, colours the mandatory labels and attaches the
 * change handlers. From then on, each handler writes the edited group back into the document, runs
 * the validator on that group's panel and refreshes enabling and label colours through
 * ValidateMandatoryFields. The call order is: set Document, set Validator, then call
 * InitializeControls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
    /// <summary>
    /// AUF: Seit der letzten Dokumentation aufgetretene Ereignisse 
    /// </summary>
    [ToolboxItem(false)]
    public partial class DmpBrkLetzteDokEreignisseControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Document last passed to the setter. Only its DocumentationBrk part is read or written
        /// here.
        /// </summary>
        private DmpDocumentationDocument _Document;
        /// <summary>
        /// Breast-cancer sub-document that every handler reads and writes. It is also the object
        /// whose PropertyChanged this control subscribes to.
        /// </summary>
        private DmpDocumentationBrustkrebs _BrkDocument;
        /// <summary>
        /// Used by every change handler through ValidateField, so it must be set before the user
        /// edits anything.
        /// </summary>
        private DmpGuiValidationTool _Validator;

        #endregion

        #region Ctor

        /// <summary>
        /// Ctor, setzt InitializeComponent() auf.
        /// </summary>
        public DmpBrkLetzteDokEreignisseControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        internal DmpDocumentationDocument Document
        {
            // The value must not be null, because DocumentationBrk is read from it without a
            // check.
            set
            {
                // Detaches the handler from the previous sub-document so its PropertyChanged no
                // longer reaches this control. The handler is attached to the new one only later,
                // in InitializeEvents.
                if (_BrkDocument != null)
                {
                    _BrkDocument.PropertyChanged -= _BrkDocument_PropertyChanged;
                }
                _Document = value;
                // Handlers and InitializeControls use this cached reference. After a new Document
                // is set, InitializeControls has to run again before the controls show its values.
                _BrkDocument = _Document.DocumentationBrk;
            }
            get { return _Document; }
        }

        public DmpGuiValidationTool Validator
        {
            set { _Validator = value; }
            get { return _Validator; }
        }

        /// <summary>
        /// Answers false while no document is loaded; otherwise the answer comes from
        /// DmpUtilities.IsDocumentationPreQ42018. This flag decides which lymphoedema panel is
        /// shown and whether the second metastasis checkbox maps to Lunge or ZNS.
        /// </summary>
        private bool IsOldInterfaceVersion
        {
            get
            {
                return _BrkDocument != null
                    ? Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018(_BrkDocument)
                    : false;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Übeträgt die übergebenen Werte in die Fenster-Controls.
        /// </summary>
        internal void InitializeControls()
        {
            // Read once into a local so the label switch and the Lunge/ZNS choice below are based
            // on the same answer.
            bool isOldInterfaceVersion = IsOldInterfaceVersion;
            if(isOldInterfaceVersion)
            {
                _lblLDE_ManiLokoRez.Text = "Manifestation eines lokoregionären Rezidivs:";
                _lblLDE_ManiKontraBrk.Text = "Manifestation eines kontralateralen Brustkrebses:";
                _lblLDE_ManiFernMeta.Text = "Manifestation von Fernmetastasen:";
                _chkMFM_Leber_Viszeral.Text = "Leber";
                _chkMFM_Lunge_ZNS.Text = "Lunge";

                // Old version: only the yes/no lymphoedema group is shown. The three-way
                // symptomatic lymphoedema group and the biopsy group stay hidden.
                _lblSoB_LymphoedemVorhanden.Visible = true;
                _pnlLymphoedemVorhanden.Visible = true;
                _pnlSymptomatischesLymphoedem_FD.Visible = false;
                _lblLDE_BioptischeSicherung.Visible = false;
                _pnlLDE_BioptischeSicherung.Visible = false;

                label1.Text = label2.Text = "(Datum hist. Nachweis)";
                label3.Text = "(Datum Diagnosesicherung)";
            }
            else
            {
                // New version: the same controls get the new wording, and the second checkbox
                // comes to stand for ZNS instead of Lunge.
                _lblLDE_ManiLokoRez.Text = "Lokoregionäres Rezidiv:";
                _lblLDE_ManiKontraBrk.Text = "Kontralateraler Brustkrebs:";
                _lblLDE_ManiFernMeta.Text = "Lokalisation von Fernmetastasen:";
                _chkMFM_Leber_Viszeral.Text = "viszeral";
                _chkMFM_Lunge_ZNS.Text = "ZNS";

                // Mirror of the old branch: the yes/no lymphoedema row is hidden, and the
                // three-way lymphoedema and biopsy groups are shown.
                _lblSoB_LymphoedemVorhanden.Visible = false;
                _pnlLymphoedemVorhanden.Visible = false;
                _pnlSymptomatischesLymphoedem_FD.Visible = true;       
                _lblLDE_BioptischeSicherung.Visible = true;
                _pnlLDE_BioptischeSicherung.Visible = true;

                label1.Text = label2.Text = "(Datum hist. Sicherung)";
                label3.Text = "(Datum d. diagn. Sicherung)";
            }

            #region LDE_ManiLokoRez

            // A null group leaves the controls at their designer defaults. A null Nein loads as
            // unchecked through GetValueOrDefault.
            if (_BrkDocument.LDE_ManiLokoRez != null)
            {
                _dtpManiLokoRez_Datum.Value = _BrkDocument.LDE_ManiLokoRez.Datum;
                _optManiLokoRez_Nein.Checked = _BrkDocument.LDE_ManiLokoRez.Nein.GetValueOrDefault();
            }

            #endregion

            #region LDE_ManiKontraBrk

            if (_BrkDocument.LDE_ManiKontraBrk != null)
            {
                _dtpManiKontraBrk_Datum.Value = _BrkDocument.LDE_ManiKontraBrk.Datum;
                _optManiKontraBrk_Nein.Checked = _BrkDocument.LDE_ManiKontraBrk.Nein.GetValueOrDefault();
            }

            #endregion

            #region LDE_ManiFernMeta

            if (_BrkDocument.LDE_ManiFernMeta != null)
            {
                _dtpMFM_Datum.Value = _BrkDocument.LDE_ManiFernMeta.Datum;
                _optMFM_Nein.Checked = _BrkDocument.LDE_ManiFernMeta.Nein.GetValueOrDefault();
                // Leber is stored under that name in both versions, even though the new label
                // reads "viszeral".
                _chkMFM_Leber_Viszeral.Checked = _BrkDocument.LDE_ManiFernMeta.Leber.GetValueOrDefault();
                // The shared second checkbox loads from Lunge in the old version and from ZNS in
                // the new one, matching how _dtpLDE_ManiFernMeta_ValueChanged writes it back.
                if (isOldInterfaceVersion)
                {
                    _chkMFM_Lunge_ZNS.Checked = _BrkDocument.LDE_ManiFernMeta.Lunge.GetValueOrDefault();
                }
                else
                {
                    _chkMFM_Lunge_ZNS.Checked = _BrkDocument.LDE_ManiFernMeta.ZNS.GetValueOrDefault();
                }
                _chkMFM_Knochen.Checked = _BrkDocument.LDE_ManiFernMeta.Knochen.GetValueOrDefault();
                _chkMFM_Andere.Checked = _BrkDocument.LDE_ManiFernMeta.Andere.GetValueOrDefault();
            }

            #endregion

            if (isOldInterfaceVersion)
            {
                // Both buttons are set from one boolean, so a stored value of true checks Ja and
                // unchecks Nein. No stored value leaves both untouched.
                if (_BrkDocument.SoB_LymphoedemVorhanden.HasValue)
                {
                    _optLymphoedemVorhanden_Ja.Checked = _BrkDocument.SoB_LymphoedemVorhanden.Value;
                    _optLymphoedemVorhanden_Nein.Checked = !_BrkDocument.SoB_LymphoedemVorhanden.Value;
                }
            }
            else
            {
                if (_BrkDocument.SoB_SymptomatischesLymphoedem.HasValue)
                {
                    // Each button is compared with the stored value, so exactly one ends up
                    // checked. For example, JaKeineKompression checks _optLymphoedem_Ja_Keine_KAST
                    // and clears the other two.
                    _optLymphoedem_Ja_KAST.Checked = (_BrkDocument.SoB_SymptomatischesLymphoedem.Value == SymptomatischesLymphoedem.JaMitKompression);
                    _optLymphoedem_Ja_Keine_KAST.Checked = (_BrkDocument.SoB_SymptomatischesLymphoedem.Value == SymptomatischesLymphoedem.JaKeineKompression);
                    _optLymphoedem_Nein.Checked = (_BrkDocument.SoB_SymptomatischesLymphoedem.Value == SymptomatischesLymphoedem.Nein);
                }                

                if (_BrkDocument.LDE_BioptischeSicherungViszMet.HasValue)
                {
                    // Only the three listed values check a button. Any other value leaves all
                    // three unchecked.
                    switch (_BrkDocument.LDE_BioptischeSicherungViszMet.Value)
                    {
                        case BioptischeSicherungViszeralerMetastasen.Ja:
                            _optBioptischeSicherung_Ja.Checked = true;
                            break;
                        case BioptischeSicherungViszeralerMetastasen.Nein:
                            _optBioptischeSicherung_Nein.Checked = true;
                            break;
                        case BioptischeSicherungViszeralerMetastasen.Geplant:
                            _optBioptischeSicherung_Geplant.Checked = true;
                            break;
                    }
                }
            }

            // Disables the date and checkbox controls of groups marked Nein and colours the labels
            // before any handler is attached.
            ValidateMandatoryFields();
            // The designer disables the biopsy panel. It is enabled only while the Leber/viszeral
            // checkbox is checked, and _dtpLDE_ManiFernMeta_ValueChanged repeats this rule on
            // every edit.
            _pnlLDE_BioptischeSicherung.Enabled = _chkMFM_Leber_Viszeral.Checked;
            // Handlers are attached only after the controls are filled. On the first call, filling
            // the controls therefore does not write anything back into the document.
            InitializeEvents();
        }

        /// <summary>
        /// Event für DocChanged
        /// </summary>
        private void InitializeEvents()
        {
            // Each handler is removed before it is added, so calling this method again does not
            // attach it twice.
            _dtpManiLokoRez_Datum.ValueChanged -= _dtpLDE_ManiLokoRez_ValueChanged;
            _optManiLokoRez_Nein.CheckedChanged -= _dtpLDE_ManiLokoRez_ValueChanged;

            _dtpManiKontraBrk_Datum.ValueChanged -= _dtpLDE_ManiKontraBrk_ValueChanged;
            _optManiKontraBrk_Nein.CheckedChanged -= _dtpLDE_ManiKontraBrk_ValueChanged;

            _dtpMFM_Datum.ValueChanged -= _dtpLDE_ManiFernMeta_ValueChanged;
            _optMFM_Nein.CheckedChanged -= _dtpLDE_ManiFernMeta_ValueChanged;
            _chkMFM_Leber_Viszeral.CheckedChanged -= _dtpLDE_ManiFernMeta_ValueChanged;
            _chkMFM_Lunge_ZNS.CheckedChanged -= _dtpLDE_ManiFernMeta_ValueChanged;
            _chkMFM_Knochen.CheckedChanged -= _dtpLDE_ManiFernMeta_ValueChanged;
            _chkMFM_Andere.CheckedChanged -= _dtpLDE_ManiFernMeta_ValueChanged;

            // Only the lymphoedema and biopsy buttons of the current interface version get
            // handlers. The hidden group is never wired.
            if (IsOldInterfaceVersion)
            {
                _optLymphoedemVorhanden_Ja.CheckedChanged -= _optSoB_LymphoedemVorhanden_ValueChanged;
                _optLymphoedemVorhanden_Nein.CheckedChanged -= _optSoB_LymphoedemVorhanden_ValueChanged;

                _optLymphoedemVorhanden_Ja.CheckedChanged += new System.EventHandler(_optSoB_LymphoedemVorhanden_ValueChanged);
                _optLymphoedemVorhanden_Nein.CheckedChanged += new System.EventHandler(_optSoB_LymphoedemVorhanden_ValueChanged);
            }
            else
            {
                _optBioptischeSicherung_Ja.CheckedChanged -= _optBioptischeSicherung_CheckedChanged;
                _optBioptischeSicherung_Nein.CheckedChanged -= _optBioptischeSicherung_CheckedChanged;
                _optBioptischeSicherung_Geplant.CheckedChanged -= _optBioptischeSicherung_CheckedChanged;

                _optBioptischeSicherung_Ja.CheckedChanged += new System.EventHandler(_optBioptischeSicherung_CheckedChanged);
                _optBioptischeSicherung_Nein.CheckedChanged += new System.EventHandler(_optBioptischeSicherung_CheckedChanged);
                _optBioptischeSicherung_Geplant.CheckedChanged += new System.EventHandler(_optBioptischeSicherung_CheckedChanged);

                _optLymphoedem_Ja_KAST.CheckedChanged -= _optLymphoedem_CheckedChanged;
                _optLymphoedem_Ja_Keine_KAST.CheckedChanged -= _optLymphoedem_CheckedChanged;
                _optLymphoedem_Nein.CheckedChanged -= _optLymphoedem_CheckedChanged;

                _optLymphoedem_Ja_KAST.CheckedChanged += new System.EventHandler(_optLymphoedem_CheckedChanged);
                _optLymphoedem_Ja_Keine_KAST.CheckedChanged += new System.EventHandler(_optLymphoedem_CheckedChanged);
                _optLymphoedem_Nein.CheckedChanged += new System.EventHandler(_optLymphoedem_CheckedChanged);
            }

            _dtpManiLokoRez_Datum.ValueChanged += new System.EventHandler(_dtpLDE_ManiLokoRez_ValueChanged);
            // The date editor and its Nein button share one handler, so either change rewrites
            // both Datum and Nein of the group.
            _optManiLokoRez_Nein.CheckedChanged += new System.EventHandler(_dtpLDE_ManiLokoRez_ValueChanged);

            _dtpManiKontraBrk_Datum.ValueChanged += new System.EventHandler(_dtpLDE_ManiKontraBrk_ValueChanged);
            _optManiKontraBrk_Nein.CheckedChanged += new System.EventHandler(_dtpLDE_ManiKontraBrk_ValueChanged);

            // All six metastasis controls share one handler, which rebuilds the whole group from
            // the current control states.
            _dtpMFM_Datum.ValueChanged += new System.EventHandler(_dtpLDE_ManiFernMeta_ValueChanged);
            _optMFM_Nein.CheckedChanged += new System.EventHandler(_dtpLDE_ManiFernMeta_ValueChanged);
            _chkMFM_Leber_Viszeral.CheckedChanged += new System.EventHandler(_dtpLDE_ManiFernMeta_ValueChanged);
            _chkMFM_Lunge_ZNS.CheckedChanged += new System.EventHandler(_dtpLDE_ManiFernMeta_ValueChanged);
            _chkMFM_Knochen.CheckedChanged += new System.EventHandler(_dtpLDE_ManiFernMeta_ValueChanged);
            _chkMFM_Andere.CheckedChanged += new System.EventHandler(_dtpLDE_ManiFernMeta_ValueChanged);

            // Remove-then-add keeps exactly one subscription on the current sub-document.
            _BrkDocument.PropertyChanged -= _BrkDocument_PropertyChanged;
            _BrkDocument.PropertyChanged += _BrkDocument_PropertyChanged;
        }

        /// <summary>
        /// Bei Änderung von 'Leber' wird die 'Bioptische Sicherung' neu validiert.
        /// </summary>
        private void _BrkDocument_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change named "Leber" is acted on, and it re-runs validation of the biopsy
            // panel, whose relevance depends on that checkbox.
            if (e.PropertyName == "Leber")
            {
                Validator.ValidateField(_pnlLDE_BioptischeSicherung);
            }
        }

        /// <summary>
        /// OPT: LDE_Lymphoedem_Ja/Nein: geändert
        /// </summary>
        private void _optLymphoedem_CheckedChanged(object sender, EventArgs e)
        {
            #region SoB_SymptomatischesLymphoedem

            // A radio switch can raise CheckedChanged on both the old and the new button. The
            // chain reads the current state of all three each time, so the stored value ends up
            // matching whichever button is checked.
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
                // With none of the three checked, which DeselectableRadioButton allows, the stored
                // value goes back to null.
                _BrkDocument.SoB_SymptomatischesLymphoedem = null;
            }

            #endregion
            Validator.ValidateField(_pnlSymptomatischesLymphoedem_FD);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// OPT: BioptischeSicherung_Ja/Nein: geändert
        /// </summary>
        private void _optBioptischeSicherung_CheckedChanged(object sender, EventArgs e)
        {
            #region LDE_BioptischeSicherungViszMet

            // Same pattern as the lymphoedema handler: the first checked button wins, and none
            // checked stores null.
            if (_optBioptischeSicherung_Ja.Checked)
            {
                _BrkDocument.LDE_BioptischeSicherungViszMet = BioptischeSicherungViszeralerMetastasen.Ja;
            }
            else if (_optBioptischeSicherung_Nein.Checked)
            {
                _BrkDocument.LDE_BioptischeSicherungViszMet = BioptischeSicherungViszeralerMetastasen.Nein;
            }
            else if (_optBioptischeSicherung_Geplant.Checked)
            {
                _BrkDocument.LDE_BioptischeSicherungViszMet = BioptischeSicherungViszeralerMetastasen.Geplant;
            }
            else
            {
                _BrkDocument.LDE_BioptischeSicherungViszMet = null;
            }

            #endregion

            Validator.ValidateField(_pnlLDE_BioptischeSicherung);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Applies the enabling rules first and then colours each label by whether its group holds
        /// a value. For example, a group with neither date nor Nein gets MANDATORY_COLOR.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            EnableFields();

            // The three LDE groups are dereferenced without a null check here, so they must exist
            // on the sub-document by this point.
            if (_BrkDocument.LDE_ManiLokoRez.IsSet)
            {
                _lblLDE_ManiLokoRez.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
            {
                _lblLDE_ManiLokoRez.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }

            if (_BrkDocument.LDE_ManiKontraBrk.IsSet)
            {
                _lblLDE_ManiKontraBrk.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
            {
                _lblLDE_ManiKontraBrk.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }

            if (_BrkDocument.LDE_ManiFernMeta.IsSet)
            {
                _lblLDE_ManiFernMeta.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
            {
                _lblLDE_ManiFernMeta.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }

            // This checks the old yes/no value even in the new version, where this label is
            // hidden.
            if (_BrkDocument.SoB_LymphoedemVorhanden.HasValue)
            {
                _lblSoB_LymphoedemVorhanden.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
            {
                _lblSoB_LymphoedemVorhanden.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
        }

        /// <summary>
        /// For each group, checking Nein clears the date and disables the group's other inputs.
        /// Unchecking Nein only re-enables them and restores nothing.
        /// </summary>
        private void EnableFields()
        {
            #region LDE_ManiLokoRez

            if (_optManiLokoRez_Nein.Checked == true)
            {
                _dtpManiLokoRez_Datum.Value = null;
                _dtpManiLokoRez_Datum.Enabled = false;
            }
            else
            {
                _dtpManiLokoRez_Datum.Enabled = true;
            }

            #endregion

            #region LDE_ManiKontraBrk

            if (_optManiKontraBrk_Nein.Checked == true)
            {
                _dtpManiKontraBrk_Datum.Value = null;
                _dtpManiKontraBrk_Datum.Enabled = false;
            }
            else
            {
                _dtpManiKontraBrk_Datum.Enabled = true;
            }

            #endregion

            #region LDE_ManiFernMeta

            // Once handlers are attached, unchecking these checkboxes raises their CheckedChanged.
            // That re-enters _dtpLDE_ManiFernMeta_ValueChanged, which writes the cleared values
            // into the document.
            if (_optMFM_Nein.Checked == true)
            {
                _dtpMFM_Datum.Value = null;
                _dtpMFM_Datum.Enabled = false;
                _chkMFM_Leber_Viszeral.Checked = false;
                _chkMFM_Leber_Viszeral.Enabled = false;
                _chkMFM_Lunge_ZNS.Checked = false;
                _chkMFM_Lunge_ZNS.Enabled = false;
                _chkMFM_Knochen.Checked = false;
                _chkMFM_Knochen.Enabled = false;
                _chkMFM_Andere.Checked = false;
                _chkMFM_Andere.Enabled = false;
            }
            else
            {
                _dtpMFM_Datum.Enabled = true;
                _chkMFM_Leber_Viszeral.Enabled = true;
                _chkMFM_Lunge_ZNS.Enabled = true;
                _chkMFM_Knochen.Enabled = true;
                _chkMFM_Andere.Enabled = true;
            }

            #endregion
        }

        /// <summary>
        /// Handles both the date editor and the Nein button of the local recurrence group. The
        /// existing group object is updated in place.
        /// </summary>
        private void _dtpLDE_ManiLokoRez_ValueChanged(object sender, EventArgs e)
        {
            #region LDE_ManiLokoRez

            // The editor's Value is an object. It is cast to DateTime only when non-null;
            // otherwise Datum is cleared.
            if (_dtpManiLokoRez_Datum.Value != null)
            {
                _BrkDocument.LDE_ManiLokoRez.Datum = (DateTime)_dtpManiLokoRez_Datum.Value;
            }
            else
            {
                _BrkDocument.LDE_ManiLokoRez.Datum = null;
            }
            // Nein is written on every call, so a date change also stores the current Nein state.
            _BrkDocument.LDE_ManiLokoRez.Nein = _optManiLokoRez_Nein.Checked;

            #endregion

            Validator.ValidateField(_pnlLDE_ManiLokoRez);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Same as the local recurrence handler, applied to the contralateral group and its panel.
        /// </summary>
        private void _dtpLDE_ManiKontraBrk_ValueChanged(object sender, EventArgs e)
        {
            #region LDE_ManiKontraBrk

            if (_dtpManiKontraBrk_Datum.Value != null)
            {
                _BrkDocument.LDE_ManiKontraBrk.Datum = (DateTime)_dtpManiKontraBrk_Datum.Value;
            }
            else
            {
                _BrkDocument.LDE_ManiKontraBrk.Datum = null;
            }
            _BrkDocument.LDE_ManiKontraBrk.Nein = _optManiKontraBrk_Nein.Checked;

            #endregion

            Validator.ValidateField(_pnlLDE_ManiKontraBrk);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Unlike the other two groups, this one is rebuilt as a fresh object on each change and
        /// then assigned as a whole to the document.
        /// </summary>
        private void _dtpLDE_ManiFernMeta_ValueChanged(object sender, EventArgs e)
        {
            #region LDE_ManiFernMeta

            // Every field of the new object is filled from the controls below, so nothing from the
            // previous object carries over.
            DmpBK_LDE_ManiFernMeta Impfung = new DmpBK_LDE_ManiFernMeta();

            if (_dtpMFM_Datum.Value != null)
            {
                Impfung.Datum = (DateTime)_dtpMFM_Datum.Value;
            }
            else
            {
                Impfung.Datum = null;
            }

            Impfung.Nein = _optMFM_Nein.Checked;
            Impfung.Leber = _chkMFM_Leber_Viszeral.Checked;
            // ggf. panel _pnlLDE_BioptischeSicherung runter-/hochfahren
            _pnlLDE_BioptischeSicherung.Enabled = _chkMFM_Leber_Viszeral.Checked;

            // Only one of Lunge or ZNS is filled, depending on the version. The other stays at the
            // new object's default.
            if (IsOldInterfaceVersion)
            {
                Impfung.Lunge = _chkMFM_Lunge_ZNS.Checked;
            }
            else
            {
                Impfung.ZNS = _chkMFM_Lunge_ZNS.Checked;
            }

            Impfung.Knochen = _chkMFM_Knochen.Checked;
            Impfung.Andere = _chkMFM_Andere.Checked;
            // The whole group is replaced through the property setter, not edited in place.
            _BrkDocument.LDE_ManiFernMeta = Impfung;

            #endregion

            Validator.ValidateField(_pnlLDE_ManiFernMeta);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// OPT: Lymphoedem_Ja/Nein: geändert
        /// </summary>
        private void _optSoB_LymphoedemVorhanden_ValueChanged(object sender, EventArgs e)
        {
            #region SoB_LymphoedemVorhanden

            // Ja wins over Nein, and with neither checked the value returns to null. The label
            // colour then follows through ValidateMandatoryFields.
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

            #endregion

            Validator.ValidateField(_pnlLymphoedemVorhanden);
            ValidateMandatoryFields();
        }
        
        #endregion
    }
}
