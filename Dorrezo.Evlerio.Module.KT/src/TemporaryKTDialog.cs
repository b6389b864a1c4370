/*
 * Collects or edits a temporary cost-bearer record (VKNR, IK, names, Abrechnungsbereich,
 * Gebührenordnung) in a dialog and saves it through IKTService. The constructor fills the combo
 * boxes from services and applies the VKNR and IK already held in the passed KTValidationResult.
 * When that result carries a Stammsatz id, it also loads the stored record and switches to update
 * mode. While the user types, label colours flag empty must fields, and a complete five-digit VKNR
 * either loads an existing record or has its first two digits checked online. On OK the must
 * fields are validated, the record is inserted or updated, and the entered values are written back
 * into the same KTValidationResult object the caller holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Module.KT
{
    public partial class TemporaryKTDialog : DialogBase
    {
        /// <summary>
        /// First control that failed validation in the current ErrorInMustFields run; FocusControl
        /// focuses it and resets it to null.
        /// </summary>
        private Control _controlforFocus;
        /// <summary>
        /// Result object supplied by the caller; its VKNR, IK and Stammsatz id preset the dialog,
        /// and FillKTValidationResult writes the saved values back into it.
        /// </summary>
        private KTValidationResult _KtValidationRes;
        /// <summary>
        /// True once a stored Stammsatz has been loaded from the constructor path; it makes OK call
        /// UpdateTemporaryStammsatz instead of InsertTemporaryStammsatz.
        /// </summary>
        private bool _DataOpenForUpdate;
        /// <summary>
        /// Set by the VKNR KeyUp handler when the typed VKNR matched a stored record;
        /// ErrorInMustFields then skips the online VKNR validity check.
        /// </summary>
        private bool _VknrIsFromDatabase;


        /// <summary>
        /// Comma-separated codes of the loaded record's non-temporary Abrechnungsbereiche, e.g.
        /// "01,05,"; a selected code found here makes the Bedruckungsname box read-only.
        /// </summary>
        private string _AbrechnungsbereichNotTemp = "";
        private string _GebuerenordnungNotTemp = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="TemporaryKTDialog"/> class.
        /// </summary>
        public TemporaryKTDialog(KTValidationResult ktResult)
        {
            // Order matters: the controls must exist before InitControls fills them, and the combo
            // boxes must be filled before SetParamValuesOnIKAndVKNR loads a record, because
            // SetComboBoxValue does nothing on an empty combo box.
            InitializeComponent();
            InitControls();
            // Must be stored before the next call, which reads it.
            _KtValidationRes = ktResult;
            SetParamValuesOnIKAndVKNR();
        }

        /// <summary>
        /// Raised by Load, when the form is about to be shown, so focus can be placed on a real
        /// control.
        /// </summary>
        private void TemporaryKTDialog_Load(object sender, EventArgs e)
        {
            // Runs here rather than in the constructor because focus can only go to a visible
            // control.
            SetFocusForRelevantTextbox();
        }

        /// <summary>
        /// Focuses the first editable box in the order VKNR, IK, Kassensuchname, Ortssuchname; if
        /// all four are read-only, focus is left unchanged.
        /// </summary>
        private void SetFocusForRelevantTextbox()
        {
            Visible = true;
            if (!_tbVknr.ReadOnly)
            {
                _tbVknr.Focus();
            }
            else if (!_tbIk.ReadOnly)
            {
                _tbIk.Focus();
            }
            else if (!_tbKassensuchname.ReadOnly)
            {
                _tbKassensuchname.Focus();
            }
            else if (!_tbOrtssuchname.ReadOnly)
            {
                _tbOrtssuchname.Focus();
            }
        }

        /// <summary>
        /// Sets the param values on IK and VKNR.
        /// </summary>
        private void SetParamValuesOnIKAndVKNR()
        {
            // A preset IK is shown locked; a null IK leaves the box editable and empty.
            if (_KtValidationRes.KTIkValidationResult.AbrechnungsIk != null)
            {
                _tbIk.Text = _KtValidationRes.KTIkValidationResult.AbrechnungsIk;
                // The label colours are refreshed right away, so the now filled IK label turns
                // black without waiting for a TextChanged.
                ApplicationAppearance.SetTextBoxReadOnly(_tbIk, true);
                //Check all Textbox for labelColor
                CheckAllTextBoxForLabelColor();
            }

            // Same handling as the IK: a preset VKNR is shown and locked.
            if (_KtValidationRes.KTKostentraegerValidationResult.AbrechnungsVknr != null)
            {
                _tbVknr.Text = _KtValidationRes.KTKostentraegerValidationResult.AbrechnungsVknr;
                ApplicationAppearance.SetTextBoxReadOnly(_tbVknr, true);
                //Check all Textbox for labelColor
                CheckAllTextBoxForLabelColor();
            }

            //get all values for updating from Temporary String Output
            if (_KtValidationRes.KTIkValidationResult.ValidatedStammsatzId != Guid.Empty)
            {
                // A non-empty id means the record already exists, so its stored values replace the
                // presets and VKNR and IK end up read-only.
                GetTempKTStamsatzByID(_KtValidationRes.KTIkValidationResult.ValidatedStammsatzId);
                // Data are opened for updated, no inserting 
                _DataOpenForUpdate = true;
            }
        }

        /// <summary>
        /// Clears the listboxes.
        /// </summary>
        private void ClearListBoxes()
        {
            // Emptied before a load so the list boxes show only the record being loaded.
            _listIk.Items.Clear();
            _listOrtsuchname.Items.Clear();
            _listAbrechnungsbereicheAlt.Items.Clear();
        }

        /// <summary>
        /// Checks the color status of all relevant fields.
        /// </summary>
        private void CheckAllTextBoxForLabelColor()
        {
            // Only the must fields are checked; Kassensuchname and Ortssuchname are optional, so
            // their labels keep their colour.
            CheckControlForLabelColor(_tbIk, _lblIk);
            CheckControlForLabelColor(_tbVknr, _lblVknr);
            CheckControlForLabelColor(_tbKassenbedruckungsname, _lblKassenbedruckungsname);
            CheckControlForLabelColor(_cbAbrechnungsbereich, _lblAbrechnungsbereich);
            CheckControlForLabelColor(_cbGebuehrenordnung, _lblGebuehrenordnung);
        }

        /// <summary>
        /// Gets the temporary KT stamsatz by ID.
        /// </summary>
        /// <param name="StammsatzID">The stammsatz identifier.</param>
        private void GetTempKTStamsatzByID(Guid StammsatzID)
        {
            // Fills the dialog from the Kostentraeger with this id and locks VKNR and IK.
            // Non-temporary parts (Abrechnungsbereich name, Gebührenordnung, Kassensuchname) are
            // locked as well.
            ClearListBoxes();
            // The service is obtained inside using, so it is disposed when the load finishes, even
            // on an exception.
            using (var service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.KT.IKTService>())
            {
                Kostentraeger kostentraeger = service.KTGetKostentraegerByStammsatzID(StammsatzID);
                _tbVknr.Text = kostentraeger.Stammsatz.AbrechnungsVknr;
                // IK[0] is read without a count check, so the record must carry at least one IK;
                // every IK is also listed below.
                _tbIk.Text = kostentraeger.IK[0].Ik;
                for (int i = 0; i <= kostentraeger.IK.Count - 1; i++)
                {
                    _listIk.Items.Add(kostentraeger.IK[i].Ik);
                }
                _tbKassensuchname.Text = kostentraeger.Stammsatz.Kassensuchname;
                if (kostentraeger.OrtssuchnameKT.Count > 0)
                {
                    for (int i = 0; i <= kostentraeger.OrtssuchnameKT.Count - 1; i++)
                    {
                        _listOrtsuchname.Items.Add(kostentraeger.OrtssuchnameKT[i].Ortssuchname);
                    }
                }
                for (int i = 0; i <= kostentraeger.AbrechnungsbereichKT.Count - 1; i++)
                {
                    // Both lists use the entry format "code = text", e.g. "07 = Kasse Nord";
                    // GetKassennameBedruckungByAbrechCode relies on that layout.
                    _listAbrechnungsbereicheAlt.Items.Add(
                        kostentraeger.AbrechnungsbereichKT[i].AbrechnungsbereichCode + " = " +
                        kostentraeger.AbrechnungsbereichKT[i].AbrechnungsbereichDefinition);
                    _listKasseBedruckung.Items.Add(kostentraeger.AbrechnungsbereichKT[i].AbrechnungsbereichCode + " = " +
                                                kostentraeger.AbrechnungsbereichKT[i].KassennameBedruckung);
                    if (kostentraeger.AbrechnungsbereichKT[i].Temporaer == false)
                    {
                        // Appends e.g. "05," so the combo box handler can test a code with
                        // Contains.
                        _AbrechnungsbereichNotTemp = _AbrechnungsbereichNotTemp + kostentraeger.AbrechnungsbereichKT[i].AbrechnungsbereichCode + ",";
                    }
                    
                }
                if (kostentraeger.AbrechnungsbereichKT.Count > 0)
                {
                    // The first Abrechnungsbereich supplies the initial Bedruckungsname and combo
                    // box selection.
                    _tbKassenbedruckungsname.Text = kostentraeger.AbrechnungsbereichKT[0].KassennameBedruckung;
                    // Check if the KTAB is not temporäry -> ReadOnly of Bedruckungsname
                    if (kostentraeger.AbrechnungsbereichKT[0].Temporaer == false)
                    {
                        // A stored non-temporary Abrechnungsbereich keeps its printed name fixed.
                        _tbKassenbedruckungsname.ReadOnly = true;
                    }

                    // This raises the combo box SelectedIndexChanged handler, which reapplies the
                    // read-only rule and the name for the selected code.
                    SetComboBoxValue(_cbAbrechnungsbereich, kostentraeger.AbrechnungsbereichKT[0].AbrechnungsbereichCode);
                }
                // A code not found in the combo box falls back to its last option, see
                // SetComboBoxValue.
                SetComboBoxValue(_cbGebuehrenordnung, kostentraeger.Stammsatz.GebuehrenordnungCode);
                //Check if the Gebührenordnung is not temporäry -> ReadOnly of Gebührenordnung
                if (kostentraeger.Stammsatz.Temporaer == false)
                {
                    // A non-temporary Stammsatz fixes both the Gebührenordnung and the
                    // Kassensuchname.
                    _GebuerenordnungNotTemp = kostentraeger.Stammsatz.GebuehrenordnungCode;
                    _cbGebuehrenordnung.Enabled = false;
                    _tbKassensuchname.ReadOnly = true;
                }
                // VKNR and IK always identify the loaded record, so both stay locked after a load.
                _tbVknr.ReadOnly = true;
                _tbIk.ReadOnly = true;

            }
        }

        /// <summary>
        /// Gets the Kassenname bedruckung by abrech code.
        /// </summary>
        /// <param name="AbrechCode">The abrech code.</param>
        /// <returns></returns>
        private string GetKassennameBedruckungByAbrechCode(string AbrechCode)
        {
            // Looks up the printed Kassenname for a two-character code in the "code = name"
            // entries filled by GetTempKTStamsatzByID. It returns empty when the list is empty,
            // the code is empty or no entry matches.
            if (_listKasseBedruckung.Items.Count == 0)
                return string.Empty;
            if (string.IsNullOrEmpty(AbrechCode))
                return string.Empty;
            for (int i = 0; i <= _listKasseBedruckung.Items.Count - 1; i++)
            {
                // The code is compared with the entry's first two characters; e.g. "07 = Kasse
                // Nord" matches "07" and returns "Kasse Nord".
                if (_listKasseBedruckung.Items[i].ToString().Substring(0, 2) == AbrechCode)
                {
                    // Index 5 skips the two code characters and the three-character " = "
                    // separator.
                    return _listKasseBedruckung.Items[i].ToString().Substring(5);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Sets the ReadOnlystate for OK- Button.
        /// </summary>
        /// <param name="IsReadOnly">if set to <c>true</c> [is read only].</param>
        private void SetReadStateForTreeTextBox(bool IsReadOnly)
        {
            // Every call in this file passes false, so it only ever enables the OK button.
            OkButtonEnabled = !IsReadOnly;
        }

        /// <summary>
        /// Sets the combo box value.
        /// </summary>
        /// <param name="cb">The cb.</param>
        /// <param name="val">The val.</param>
        private void SetComboBoxValue(ComboBox cb, string val)
        {
            // Selects the item whose whole text equals val, otherwise the last item. With three
            // items and no match, index 2 is selected; an empty combo box is left untouched.
            int comboBoxCount = cb.Items.Count;

            if (comboBoxCount == 0)
            {
                return;
            }
            int selectedIndex = cb.FindStringExact(val);
            if (selectedIndex >= 0)
            {
                cb.SelectedIndex = selectedIndex;
            }
            else
            {
                //Die letzte Option in der CB ist immer der Default-Wert.
                cb.SelectedIndex = comboBoxCount - 1;
            }
        }

        /// <summary>
        /// Initializes the controls.
        /// </summary>
        private void InitControls()
        {
            // get KVBereich Code
            var kvBereich = KTService.KTGetCurrentKvBereich();

            // Only the Abrechnungsbereiche valid for the current KV-Bereich are offered.
            Ktab[] allKtabs = ServiceManager.GetService<ISdkvService>().GetValidKtabs(kvBereich, this);
            ContainerTools.FillComboBoxEnum(_cbAbrechnungsbereich, allKtabs); 
            
            // Clearing the selection makes the user choose one; until then the label is red and
            // ErrorInMustFields rejects the form.
            _cbAbrechnungsbereich.SelectedIndex = -1;

            // The Gebührenordnung options come from the GebuehrenOrdnung enum, shaped by the
            // arguments shown.
            ContainerTools.FillComboBoxEnum(_cbGebuehrenordnung, typeof(GebuehrenOrdnung), false, new[]{-1, 0, 9, 99}, 0);

            // Clearing the selection above can raise SelectedIndexChanged, whose handler makes
            // this box read-only when no code is selected; this line makes it editable again for a
            // new record.
            _tbKassenbedruckungsname.ReadOnly = false;
        }


        /// <summary>
        /// OK button clicked handler.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // Setting Cancel keeps the dialog open so the user can correct the fields that were
            // just reported.
            if (ErrorInMustFields())
            {
                e.Cancel = true;
            }
            else
            {
                string IkNr = null;
                string KasseSuchName = null;
                string OrtsSuchName = "";
                

                // An empty Kassensuchname is replaced by the Bedruckungsname, so a search name is
                // always sent.
                if (!string.IsNullOrWhiteSpace(_tbKassensuchname.Text))
                    KasseSuchName = _tbKassensuchname.Text;
                else
                    KasseSuchName = _tbKassenbedruckungsname.Text;

                // Ortssuchname is optional and is sent as an empty string, not null.
                if (!string.IsNullOrWhiteSpace(_tbOrtssuchname.Text))
                    OrtsSuchName = _tbOrtssuchname.Text;

                IkNr = _tbIk.Text;
                var ktService = ServiceManager.GetService<IKTService>();
                // The Abrechnungsbereich code is sent zero-padded to two digits (value 7 becomes
                // "07"), and the Gebührenordnung as a plain number string.
                if (_DataOpenForUpdate == false)
                {
                    ktService.InsertTemporaryStammsatz(
                        KasseSuchName,
                        OrtsSuchName,
                        _tbKassenbedruckungsname.Text,
                        IkNr,
                        _tbVknr.Text,
                        String.Format("{0:00}", Convert.ToInt16(_cbAbrechnungsbereich.SelectedValue)),
                        Convert.ToInt16(_cbGebuehrenordnung.SelectedValue).ToString());
                }
                else
                {
                    // Update mode reuses the id that the dialog was opened with.
                    Guid StammsatzID = _KtValidationRes.KTIkValidationResult.ValidatedStammsatzId;
                    ktService.UpdateTemporaryStammsatz(
                        StammsatzID,
                        KasseSuchName,
                        OrtsSuchName,
                        _tbKassenbedruckungsname.Text,
                        IkNr,
                        _tbVknr.Text,
                        String.Format("{0:00}", Convert.ToInt16(_cbAbrechnungsbereich.SelectedValue)),
                        Convert.ToInt16(_cbGebuehrenordnung.SelectedValue).ToString());
                }
                // init the KTValidation object
                FillKTValidationResult();
            }
        }


        /// <summary>
        /// Cancel button clicked handler.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCancelButtonClick(EventArgs e)
        {
            // Close and then Dispose release the form at once on Cancel.
            Close();
            Dispose();
        }

        /// <summary>
        /// Check all must fields.
        /// </summary>
        /// <returns></returns>
        private bool ErrorInMustFields()
        {
            // Collects one "*\t"-prefixed line per failed must field into a single error message.
            // The checks run in the order VKNR, IK, Kassenname, Abrechnungsbereich,
            // Gebührenordnung, and the first failing control receives focus. Returns true if
            // anything failed.
            StringBuilder sb = new StringBuilder();
            // Under five characters the VKNR is reported as missing when empty and as too short
            // otherwise.
            if (_tbVknr.Text.Length < 5)
            {
                if (_tbVknr.Text.Length == 0)
                {
                    sb.Append("*\t");
                    sb.AppendLine(SR.TempKTDialog_MustFieldVKNRMustBeFilled);
                }
                else
                {
                    sb.Append("*\t");
                    sb.AppendLine(SR.TempKTDialog_VKNRNeed5DigitNumber);
                }
                _lblVknr.ForeColor = Color.Red;
                SetControlForFocus(_tbVknr);
            }
            else if (!IsVKNRValid(_tbVknr.Text, DateTime.Now) && !_VknrIsFromDatabase)
            {
                sb.Append("*\t");
                sb.AppendLine(SR.TempKTDialog_VKNR_invalid);
                _lblVknr.ForeColor = Color.Red;
                SetControlForFocus(_tbVknr);
                // A locked VKNR that fails the check is unlocked so the user can correct it.
                if (_tbVknr.ReadOnly)
                {
                    ApplicationAppearance.SetTextBoxReadOnly(_tbVknr, false);
                }
            }

            if (_tbIk.Text.Length < 9)
            {
                // Under nine characters the IK is reported as missing when blank and as too short
                // otherwise.
                if (string.IsNullOrWhiteSpace(_tbIk.Text))
                {
                    sb.Append("*\t");
                    sb.AppendLine(SR.TempKTDialog_MustFieldIKMustBeFilled);
                }
                else
                {
                    sb.Append("*\t");
                    sb.AppendLine(SR.TempKTDialog_IKNeed9DigitNumber);
                }
                _lblIk.ForeColor = Color.Red;
                SetControlForFocus(_tbIk);
            }
            else if (!_tbIk.Text.IsNumeric(false))
            {
                sb.Append("*\t");
                sb.AppendLine(SR.TempKTDialog_IKNeed9DigitNumber);
                _lblIk.ForeColor = Color.Red;
                SetControlForFocus(_tbIk);
            }

            if (string.IsNullOrWhiteSpace(_tbKassenbedruckungsname.Text))
            {
                sb.AppendLine("*\t"+SR.TempKTDialog_MustFieldKassennameMustBeFilled);
                _lblKassenbedruckungsname.ForeColor = Color.Red;
                SetControlForFocus(_tbKassenbedruckungsname);
            }

            // A combo box counts as empty when nothing is selected (index -1).
            if (_cbAbrechnungsbereich.SelectedIndex < 0)
            {
                sb.Append("*\t");
                sb.AppendLine(SR.TempKTDialog_MandatoryFieldKTABMustBeFilled);
                _lblAbrechnungsbereich.ForeColor = Color.Red;
                SetControlForFocus(_cbAbrechnungsbereich);
            }

            if (_cbGebuehrenordnung.SelectedIndex < 0)
            {
                sb.Append("*\t");
                sb.AppendLine(SR.TempKTDialog_MandatoryFieldKTABMustBeFilled);
                _lblGebuehrenordnung.ForeColor = Color.Red;
                SetControlForFocus(_cbGebuehrenordnung);
            }

            if (sb.Length > 0)
            {
                MessageDialog.ShowError(this, SR.TempKTDialog_MustFieldFollowingMustFieldsMustBeFilled + "\n\n" + sb.ToString());
                // Every branch that adds a message also calls SetControlForFocus, so the stored
                // control is set whenever this runs.
                FocusControl();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Determines whether [is VKNR valid] [the specified Vknr].
        /// </summary>
        /// <param name="vknr">The vknr.</param>
        /// <returns>
        ///   <c>true</c> if [is VKNR valid] [the specified vknr]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsVKNRValid(string vknr, DateTime date)
        {


            // Only the first two characters of the VKNR are checked for the given date; any
            // exception, such as a VKNR shorter than two characters or a failing service call,
            // counts as invalid.
            try
            {
                return
                    ServiceManager.GetService<ISdkvService>().IsOkvOrUkvValid(vknr.Substring(0, 2), date, this);
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Gets the stammsatz id by vknr.
        /// </summary>
        /// <param name="vknr">The vknr.</param>
        /// <returns></returns>
        private Guid GetStammsatzIdByVknr(string vknr)
        {
            // Returns Guid.Empty when no Stammsatz exists for the VKNR, the value the KeyUp
            // handler tests for.
            KTStammsatz st = ServiceManager.GetService<IKTService>().KTGetStammsatzByVknr(vknr);
            if (st != null) return st.StammsatzId;

            st = null;
            return Guid.Empty;
        }

        /// <summary>
        /// Gets the stammsatz if VKNR is exist.
        /// </summary>
        /// <param name="StammsatzId">The stammsatz identifier.</param>
        private void GetStammsatzIfVknrIsExist(Guid StammsatzId)
        {
            // Loading a record overwrites the IK box with the record's first IK, so a non-empty IK
            // typed by the user is saved and put back.
            string strikNr = _tbIk.Text;
            GetTempKTStamsatzByID(StammsatzId);
            if (!string.IsNullOrEmpty(strikNr))
                _tbIk.Text = strikNr;
        }


        /// <summary>
        /// Sets the control for focus.
        /// </summary>
        /// <param name="controlName">Name of the control.</param>
        private void SetControlForFocus(Control controlName)
        {
            // First caller wins, so focus goes to the earliest failing field in ErrorInMustFields
            // order.
            if (_controlforFocus == null)
            {
                _controlforFocus = controlName;
            }
        }

        /// <summary>
        /// Focuses the firstControl.
        /// </summary>
        private void FocusControl()
        {
            // Reset afterwards so the next validation run starts with no stored control.
            _controlforFocus.Focus();
            _controlforFocus = null;
        }

        /// <summary>
        /// Fills the KT Validation result.
        /// </summary>
        private void FillKTValidationResult()
        {
            // KT Kostentraeger part
            _KtValidationRes.KTKostentraegerValidationResult.AbrechnungsVknr = _tbVknr.Text;
            // Uses the same fallback as the OK handler: an empty Kassensuchname is replaced by the
            // Bedruckungsname.
            _KtValidationRes.KTKostentraegerValidationResult.Kassensuchname = String.IsNullOrWhiteSpace(_tbKassensuchname.Text) ? _tbKassenbedruckungsname.Text : _tbKassensuchname.Text;
            _KtValidationRes.KTKostentraegerValidationResult.GebuehrenordnungCode =
                Convert.ToInt16(_cbGebuehrenordnung.SelectedValue).ToString();
            _KtValidationRes.KTKostentraegerValidationResult.GebuehrenordnungDefinition = _cbGebuehrenordnung.Text;

            // KT Ik part
            _KtValidationRes.KTIkValidationResult.AbrechnungsIk = _tbIk.Text;

            // KT Abrechnungsbereich part
            var ktAb = (ComboBoxItem)_cbAbrechnungsbereich.SelectedItem;
            // The cast requires a selected Abrechnungsbereich item; ErrorInMustFields has already
            // ensured one. The code is formatted as two digits, e.g. 5 becomes "05".
            var kTAbrechnungsbereich = new KTAbrechnungsbereich
                                            {
                                                AbrechnungsbereichDefinition = ktAb.Text,
                                                AbrechnungsbereichCode =
                                                    Convert.ToInt16(_cbAbrechnungsbereich.SelectedValue).ToString("00"),
                                                KassennameBedruckung = _tbKassenbedruckungsname.Text
                                            };
            // Added to the caller's list rather than replacing any earlier entry.
            _KtValidationRes.KTAbrechnungsbereichValidationResult.KtAbrechnungsbereichValidList.Add(kTAbrechnungsbereich);
        }

        /// <summary>
        /// Checks the control for label color.
        /// </summary>
        /// <param name="controlToCheck">The control to check.</param>
        /// <param name="lbl">The LBL.</param>
        private void CheckControlForLabelColor(Control controlToCheck, Label lbl)
        {
            // Red marks an empty must field: a blank or whitespace text box, or a combo box with
            // no selection. Any other control type always gets a black label.
            bool emptyVlaueInControl = false;
            if (controlToCheck is TextBox)
            {
                if (string.IsNullOrWhiteSpace(controlToCheck.Text))
                {
                    emptyVlaueInControl = true;
                }
            }
            else if (controlToCheck is ComboBox)
            {
                if (((ComboBox)controlToCheck).SelectedIndex < 0)
                {
                    emptyVlaueInControl = true;
                }
            }
            if (emptyVlaueInControl)
            {
                lbl.ForeColor = Color.Red;
            }
            else
            {
                lbl.ForeColor = Color.Black;
            }
        }

        #region Eventhandler
        /// <summary>
        /// The TextChanged handlers keep the label colours current while the user types.
        /// </summary>
        private void _tbVknr_TextChanged(object sender, EventArgs e)
        {
            CheckControlForLabelColor(_tbVknr, _lblVknr);
        }

        private void _tbIk_TextChanged(object sender, EventArgs e)
        {
            CheckControlForLabelColor(_tbIk, _lblIk);
        }

        private void _tbKassenbedruckungsname_TextChanged(object sender, EventArgs e)
        {
            CheckControlForLabelColor(_tbKassenbedruckungsname, _lblKassenbedruckungsname);
        }

        /// <summary>
        /// Only digits and Backspace reach the box; setting Handled drops every other character.
        /// </summary>
        private void _tbVknr_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsDigit(e.KeyChar) || e.KeyChar == '\b'))
            {
                e.Handled = true;
            }
        }

        private void _tbIk_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsDigit(e.KeyChar) || e.KeyChar == '\b'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handles the KeyUp event of the _tbVknr control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void _tbVknr_KeyUp(object sender, KeyEventArgs e)
        {
            // Key values 48–57 are the top-row digit keys and 96–105 the numeric keypad digits;
            // other keys and a locked box end the handler.
            if (!(
                    ((e.KeyValue > 47) && (e.KeyValue < 58)) ||
                    ((e.KeyValue > 95) && (e.KeyValue < 106))
                    ) || _tbVknr.ReadOnly)
                return;
            
            // Acts only when exactly five digits are present. Loading a record locks the VKNR box,
            // so later key-ups return at the check above.
            if (_tbVknr.Text.Length == 5)
            {
                Guid stammsatzId = GetStammsatzIdByVknr(_tbVknr.Text);
                // A VKNR with a stored record, other than "99999", loads that record and is then
                // exempt from the online check.
                if (stammsatzId != Guid.Empty && _tbVknr.Text!="99999")
                {
                    SetReadStateForTreeTextBox(false);
                    GetStammsatzIfVknrIsExist(stammsatzId);
                    CheckAllTextBoxForLabelColor();
                    _VknrIsFromDatabase = true;
                    if (_tbKassensuchname.Text.Length == 0)
                        _tbKassensuchname.Focus();
                }
                else
                {
                    // A VKNR with no stored record, or "99999", must pass the online check; on
                    // failure the text is selected for retyping and the OK state is left
                    // unchanged.
                    if (!IsVKNRValid(_tbVknr.Text, DateTime.Now))
                    {
                        MessageDialog.ShowError(this, SR.TempKTDialog_VKNR_invalid);
                        _tbVknr.SelectAll();
                        return;
                    }

                    if (_tbKassensuchname.Text.Length == 0)
                        _tbKassensuchname.Focus();
                    
                    SetReadStateForTreeTextBox(false);
                    // Check all Textbox for labelColor
                    CheckAllTextBoxForLabelColor();
                }
            }
        }

        private void _cbAbrechnungsbereich_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first two characters of the item text are taken as the code; an empty or
            // one-character text gives an empty code.
            string currentAbrechCode = _cbAbrechnungsbereich.SelectedItem != null ? ((ComboBoxItem)_cbAbrechnungsbereich.SelectedItem).Text : string.Empty;
            string currentAbrechValue = string.IsNullOrEmpty(currentAbrechCode) || currentAbrechCode.Length < 2 ? string.Empty : currentAbrechCode.Substring(0, 2);
            
            // No selection, or a code listed as non-temporary, locks the Bedruckungsname; e.g.
            // code "05" with "01,05," locks it.
            if (string.IsNullOrEmpty(currentAbrechCode) || (!string.IsNullOrEmpty(currentAbrechValue) && _AbrechnungsbereichNotTemp.Contains(currentAbrechValue)))
                {
                    _tbKassenbedruckungsname.ReadOnly = true;

                }
                else
                {
                    _tbKassenbedruckungsname.ReadOnly = false;
                }

            CheckControlForLabelColor(_cbAbrechnungsbereich, _lblAbrechnungsbereich);
            // The name comes from the loaded record's entries, so a code not found there, or no
            // loaded record, clears the box.
            _tbKassenbedruckungsname.Text = GetKassennameBedruckungByAbrechCode(currentAbrechValue);
            if (_listAbrechnungsbereicheAlt.SelectedItems.Count > 0)
            {
                // Clearing the list selection re-raises the list handler, which returns at once
                // because nothing is selected.
                _listAbrechnungsbereicheAlt.SetSelected(_listAbrechnungsbereicheAlt.SelectedIndex, false);
            }
        }

        private void _listAbrechnungsbereicheAlt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also the path taken when the combo box handler clears this list's selection.
            if (_listAbrechnungsbereicheAlt.SelectedItems.Count == 0) return;
            // The name is set from the entry's code, then selecting the combo box raises its
            // handler, which applies the read-only rule, sets the name again and clears this
            // selection.
            _tbKassenbedruckungsname.Text = GetKassennameBedruckungByAbrechCode(_listAbrechnungsbereicheAlt.SelectedItem.ToString().Substring(0, 2));
            SetComboBoxValue(_cbAbrechnungsbereich, _listAbrechnungsbereicheAlt.SelectedItem.ToString().Substring(0, 2));
        }
        #endregion       
    }
}
