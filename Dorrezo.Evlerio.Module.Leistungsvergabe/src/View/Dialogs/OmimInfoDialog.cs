/*
 * Lets the user pick OMIM G- and P-codes from a service-supplied code list, add a gene name and a
 * disease description, and returns the result as a list of OmimAngabe entries through OMIMWerte.
 * In single mode the fields above hold one entry. In multi mode, entries are collected in a grid
 * whose row Tags hold the entry objects, and whole chains of G-codes can be added at once.
 * ValidateOmim runs after every field change and again on OK, and it colours the failing labels or
 * rows red. The expected order is: construct, optionally set OMIMWerte to prefill, show the
 * dialog, then read OMIMWerte after DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using ILeistungsvergabeService = Dorrezo.Evlerio.Client.Services.LeistungService.ILeistungsvergabeService;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    public class OmimInfoDialog : Dorrezo.Evlerio.Client.Dialogs.DialogBase
    {
        #region private fields
        /// <summary>
        /// Only decides whether lblZiffernhinweis is shown; it is read once in the constructor.
        /// </summary>
        private bool _showZiffernHinweis;
        /// <summary>
        /// Read by Load, InitOmimValues, ValidateOmim and OkBtn_Click, so the setter only has full
        /// effect if it is used before the dialog loads and before OMIMWerte is assigned.
        /// </summary>
        private bool _allowMulti;
        #endregion

        public bool AllowMulti
        { 
            get { return _allowMulti; }
            set { _allowMulti = value; }
        }

        /// <summary>
        /// Defaults to single-entry mode, with the G-code required and the hint label hidden.
        /// </summary>
        public OmimInfoDialog()
            :this(false, true, false)
        {
        }

        #region private fields
        /// <summary>
        /// Resolved as a field initializer, so the service is already there when the constructor
        /// body asks for the OMIM version.
        /// </summary>
        private ILeistungsvergabeService _leistungsService = ServiceManager.GetService<ILeistungsvergabeService>();
        /// <summary>
        /// Holds the prefill values until InitOmimValues copies them into the controls and empties
        /// the list; after that it is the output list that OkBtn_Click fills.
        /// </summary>
        private List<OmimAngabe> _omimWerte = new List<OmimAngabe>();
        /// <summary>
        /// When false, ValidateSingleOmimGCode always returns NoGCodeNecessary, and the G-code
        /// button and the gene name box are disabled on load.
        /// </summary>
        private bool _omimGCodeNecessary = true;
        /// <summary>
        /// Full code list from the service; SearchCode filters it, and btnOmimChain_Click checks
        /// chain codes against it; element 0 is treated as the "no G Code needed" entry.
        /// </summary>
        private List<OmimAngabe> _codeListe = new List<OmimAngabe>();
        /// <summary>
        /// Grid row index that btnAdd_Click overwrites instead of appending; -1 means no edit is in
        /// progress, and any grid selection change resets it to -1.
        /// </summary>
        private int rowIndexInEditMode = -1;
        #endregion

        /// <summary>
        /// InitializeComponent must run before the label lines below, because the controls are
        /// created there.
        /// </summary>
        public OmimInfoDialog(bool ShowZiffernHinweis, bool OmimGCodeNecessary, bool allowMulti)
        {
            _showZiffernHinweis = ShowZiffernHinweis;
            _omimGCodeNecessary = OmimGCodeNecessary;
            _allowMulti = allowMulti;
            this.InitializeComponent();
            lblZiffernhinweis.Visible = _showZiffernHinweis;

            string version = _leistungsService.GetOmimVersion();
            string currentyear = System.DateTime.Today.Year.ToString();

            // Fills the two placeholders in the designer text with the current year and the
            // version string reported by the service.
            lblVersioninfo.Text = lblVersioninfo.Text.Replace("#CurrentYear", currentyear);
            lblVersioninfo.Text = lblVersioninfo.Text.Replace("#Version", version);
        }


        private void OmimInfoDialog_Load(object sender, EventArgs e)
        {
            InitCodeList();

            // The enable states set here are fixed for the dialog's lifetime; nothing else in this
            // class changes them.
            if (_omimGCodeNecessary)
            {
                btnApplyGCode.Enabled = true;
                tbGenName.Enabled = true;
            }
            else
            {
                btnApplyGCode.Enabled = false;
                tbGenName.Enabled = false;
            }

            if (_allowMulti)
            {
                btnOmimChain.Enabled = true;
                // InitChainList may disable the button again when no chains exist, so it has to
                // run after the line above.
                InitChainList();

                lbOMIMChains.Enabled = true;
                gbMulti.Visible = true;
                // The larger height makes room for the gbMulti group box with the grid; 450 leaves
                // it out.
                this.Height = 565;
            }
            else
            {
                btnOmimChain.Enabled = false;
                lbOMIMChains.Enabled = false;
                gbMulti.Visible = false;
                this.Height = 450;
            }
        }

        private void InitChainList()
        {
            // Clearing the DataSource first makes the list box rebind even when the service
            // returns the same array object.
            lbOMIMChains.DataSource = null;
            OMIMChain[] chains = _leistungsService.GetAllOMIMChains();
            lbOMIMChains.DataSource = chains;
            // A null or empty array disables the chain button; for example, zero chains gives
            // Length 0, so the button is off.
            btnOmimChain.Enabled = (chains != null && chains.Length > 0);
        }

        private void InitCodeList()
        {
            _codeListe = _leistungsService.GetOmimGAndPCodes();
            // The list is bound directly, so the list box shows the full unfiltered code list
            // until the search box gets text.
            lbSearchResults.DataSource = _codeListe;
        }

        private void txtGPCodeSearch_TextChanged(object sender, EventArgs e)
        {
            // Only non-empty text filters the list.
            if (txtGPCodeSearch.Text.Length > 0)
            {
                SearchCode(txtGPCodeSearch.Text);
            }
        }

        /// <summary>
        /// Matches are substring matches on either code, and they are case-sensitive; for example,
        /// "12" finds both G-code "612345" and P-code "123456".
        /// </summary>
        private void SearchCode(string gOrPCode)
        {
            lbSearchResults.DataSource = null;

            // Entries with an empty G-code or P-code are checked only on the other field.
            List<OmimAngabe> tmp = _codeListe.FindAll(elem => (!string.IsNullOrEmpty(elem.OmimGCode) && elem.OmimGCode.Contains(gOrPCode)) ||
                (!string.IsNullOrEmpty(elem.OmimPCode) && elem.OmimPCode.Contains(gOrPCode)));

            // include the "no G Code needed" entry in every search 
            OmimAngabe nogCodeEntry = _codeListe[0];
            // Element 0 of _codeListe must exist, so an empty code list throws here.
            if (!tmp.Contains(nogCodeEntry))
            {
                tmp.Insert(0, nogCodeEntry);
            }
            lbSearchResults.DataSource = tmp;
        }

        /// <summary>
        /// The setter fills the controls at once, so prefilled values appear only if this is
        /// assigned after construction.
        /// </summary>
        public List<OmimAngabe> OMIMWerte
        {
            get { return _omimWerte; }
            set
            {
                _omimWerte = value;
                InitOmimValues();
            }
        }

        private void InitOmimValues()
        {
            // In multi mode every value becomes a grid row whose Tag is the entry object itself;
            // later reads use the Tag, not the cell text.
            if (_allowMulti)
            {
                dgvOMIMMulti.Rows.Clear();
                foreach (OmimAngabe value in _omimWerte)
                {
                    int newRow = dgvOMIMMulti.Rows.Add(value.OmimGCode, value.OmimPCode, value.GenName, value.Erkrankungsart);
                    dgvOMIMMulti.Rows[newRow].Tag = value;
                }
            }
            else
            {
                // Single mode shows only the first value; any further values are ignored.
                if (_omimWerte != null && _omimWerte.Count > 0)
                {
                    lblGCode.Text = _omimWerte[0].OmimGCode;
                    lblPCode.Text = _omimWerte[0].OmimPCode;
                    tbGenName.Text = _omimWerte[0].GenName;
                    tbErkrankungsart.Text = _omimWerte[0].Erkrankungsart;
                }
            }

            // Empties the list object that was just assigned, which is the same list the caller
            // passed to the setter.
            _omimWerte.Clear();
            ValidateOmim();
        }

        /// <summary>
        /// Returns true when nothing failed, and colours the failing labels or grid rows red as a
        /// side effect.
        /// </summary>
        private bool ValidateOmim()
        {
            bool valid = true;

            // All colours are reset to normal first, so a field that has been fixed loses its red
            // colour on the next call.
            lblGenName.ForeColor = SystemColors.ControlText;
            lblOmimGCode.ForeColor = SystemColors.ControlText;
            lblErkrankungsart.ForeColor = SystemColors.ControlText;
            lblOmimPCode.ForeColor = SystemColors.ControlText;

            foreach (DataGridViewRow row in dgvOMIMMulti.Rows)
            {
                row.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            }

            if (_allowMulti)
            {
                foreach (DataGridViewRow row in dgvOMIMMulti.Rows)
                {
                    OmimAngabe value = row.Tag as OmimAngabe;
                    if (value != null)
                    {
                        GCodeValidationResult gValid = ValidateSingleOmimGCode(value);
                        PCodeValidationResult pValid = ValidateSingleOmimPCode(value);
                        // A row turns red and counts as invalid only when its G-code result and
                        // its P-code result both signal a failure.
                        if (gValid == GCodeValidationResult.NoGCodeNorGenName ||
                            gValid == GCodeValidationResult.ErsatzwertAndNoGenName)
                        {
                            if (pValid == PCodeValidationResult.NoPCodeNorKrankheit ||
                                pValid == PCodeValidationResult.ErsatzwertAndNoKrankheit)
                            {
                                row.DefaultCellStyle.ForeColor = Color.Red;
                                valid = false;
                            }
                        }
                    }
                }
            }
            else
            {
                // Single mode checks the current contents of the code labels and the text boxes,
                // not a stored entry.
                OmimAngabe value = new OmimAngabe();
                value.OmimGCode = lblGCode.Text;
                value.OmimPCode = lblPCode.Text;
                value.GenName = tbGenName.Text;
                value.Erkrankungsart = tbErkrankungsart.Text;
                GCodeValidationResult gValid = ValidateSingleOmimGCode(value);
                PCodeValidationResult pValid = ValidateSingleOmimPCode(value);
                if (gValid == GCodeValidationResult.NoGCodeNorGenName ||
                    gValid == GCodeValidationResult.ErsatzwertAndNoGenName)
                {
                    valid = false;
                    // With no G-code and no gene name, both labels turn red; with only a
                    // substitute G-code and no gene name, just the gene name label turns red.
                    switch (gValid)
                    {
                        case GCodeValidationResult.NoGCodeNorGenName:
                            lblGenName.ForeColor = Color.Red;
                            lblOmimGCode.ForeColor = Color.Red;
                            break;
                        case GCodeValidationResult.ErsatzwertAndNoGenName:
                            lblGenName.ForeColor = Color.Red;
                            break;
                    }
                }
                if (pValid == PCodeValidationResult.NoPCodeNorKrankheit ||
                    pValid == PCodeValidationResult.ErsatzwertAndNoKrankheit)
                {
                    valid = false;
                    switch (pValid)
                    {
                        case PCodeValidationResult.NoPCodeNorKrankheit:
                            lblErkrankungsart.ForeColor = Color.Red;
                            lblOmimPCode.ForeColor = Color.Red;
                            break;
                        case PCodeValidationResult.ErsatzwertAndNoKrankheit:
                            lblErkrankungsart.ForeColor = Color.Red;
                            break;
                    }
                }
            }
            return valid;
        }

        /// <summary>
        /// A non-empty gene name always passes. NoGCodeNecessary counts as passing, because
        /// ValidateOmim only rejects the two failure values.
        /// </summary>
        private GCodeValidationResult ValidateSingleOmimGCode(OmimAngabe omim)
        {
            GCodeValidationResult retVal = GCodeValidationResult.ValidationOK;
            if (_omimGCodeNecessary)
            {
                if (string.IsNullOrEmpty(omim.GenName))
                {
                    if (string.IsNullOrEmpty(omim.OmimGCode))
                    {
                        retVal = GCodeValidationResult.NoGCodeNorGenName;
                    }
                    // This check comes second, so a substitute value overrides NoGCodeNorGenName;
                    // for example, an entry with an empty gene name whose G-code is flagged as a
                    // substitute returns ErsatzwertAndNoGenName.
                    if (omim.IsGCodeErsatzwert)
                    {
                        retVal = GCodeValidationResult.ErsatzwertAndNoGenName;
                    }
                }
            }
            else
            {
                retVal = GCodeValidationResult.NoGCodeNecessary;
            }

            return retVal;
        }

        /// <summary>
        /// Works the same way as the G-code check, with the disease text in place of the gene name,
        /// but it has no switch that turns it off.
        /// </summary>
        private PCodeValidationResult ValidateSingleOmimPCode(OmimAngabe omim)
        {
            PCodeValidationResult retVal = PCodeValidationResult.ValidationOK;
            if (string.IsNullOrEmpty(omim.Erkrankungsart))
            {
                if (string.IsNullOrEmpty(omim.OmimPCode))
                {
                    retVal = PCodeValidationResult.NoPCodeNorKrankheit;
                }
                if (omim.IsPCodeErsatzwert)
                {
                    retVal = PCodeValidationResult.ErsatzwertAndNoKrankheit;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Copies only the G-code of the selected search result into the display label and then
        /// validates again.
        /// </summary>
        private void btnApplyGCode_Click(object sender, EventArgs e)
        {
            if (lbSearchResults.SelectedItem != null)
            {
                OmimAngabe value = lbSearchResults.SelectedItem as OmimAngabe;
                if (value != null)
                {
                    lblGCode.Text = value.OmimGCode;
                    ValidateOmim();
                }
            }
        }

        /// <summary>
        /// Copies only the P-code of the selected result, so the G-code and P-code can come from
        /// different list entries.
        /// </summary>
        private void btnApplyPCode_Click(object sender, EventArgs e)
        {
            if (lbSearchResults.SelectedItem != null)
            {
                OmimAngabe value = lbSearchResults.SelectedItem as OmimAngabe;
                if (value != null)
                {
                    lblPCode.Text = value.OmimPCode;
                    ValidateOmim();
                }
            }
        }
        /// <summary>
        /// The text box handlers keep the red marking current while the user types, and also when
        /// code sets the text.
        /// </summary>
        private void tbGenName_TextChanged(object sender, EventArgs e)
        {
            ValidateOmim();
        }

        private void tbErkrankungsart_TextChanged(object sender, EventArgs e)
        {
            ValidateOmim();
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            // A failed check sets DialogResult to None, so the OK button does not close the
            // dialog.
            if (!ValidateOmim())
            {
                //prevent closing
                this.DialogResult = DialogResult.None;
                MessageBox.Show("Bitte korrigieren Sie Ihre Angaben!", "Fehlerhafte Angaben", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }
            else
            {
                // The current field values are always packaged; in multi mode they count as one
                // more entry if not yet in the grid.
                OmimAngabe newOmim = new OmimAngabe();
                newOmim.OmimGCode = lblGCode.Text;
                newOmim.OmimPCode = lblPCode.Text;
                newOmim.GenName = tbGenName.Text;
                newOmim.Erkrankungsart = tbErkrankungsart.Text;

                //copy the selected values to the output list
                this._omimWerte.Clear();
                if (_allowMulti)
                {
                    foreach (DataGridViewRow row in dgvOMIMMulti.Rows)
                    {
                        OmimAngabe exVal = row.Tag as OmimAngabe;
                        if (exVal != null)
                        {
                            this._omimWerte.Add(exVal);
                        }
                    }
                    // The current fields are added only if the entry is not empty and no grid
                    // entry matches all four fields exactly (case-sensitive, culture-invariant).
                    if(!newOmim.IsEmpty && _omimWerte.Find(exval => string.Compare(exval.Erkrankungsart, newOmim.Erkrankungsart, StringComparison.InvariantCulture) == 0 && string.Compare(exval.GenName, newOmim.GenName, StringComparison.InvariantCulture) == 0 &&
                        string.Compare(exval.OmimGCode, newOmim.OmimGCode, StringComparison.InvariantCulture) == 0 && string.Compare(exval.OmimPCode, newOmim.OmimPCode, StringComparison.InvariantCulture) == 0) == null)                    
                    {
                        this._omimWerte.Add(newOmim);
                    }
                }
                else
                {
                    // Single mode returns exactly one entry, even when every field is empty, as
                    // long as validation passed.
                    this._omimWerte.Add(newOmim);
                }

                this.DialogResult = DialogResult.OK;
            }
        }

        private void dgvOMIMMulti_SelectionChanged(object sender, EventArgs e)
        {
            // Any selection change cancels a pending edit, so the next press of btnAdd appends a
            // new row instead of overwriting one.
            rowIndexInEditMode = -1;
            if (dgvOMIMMulti.SelectedRows.Count > 0)
            {
                btnRemove.Enabled = true;
                btnEditValues.Enabled = true;
            }
            else
            {
                btnRemove.Enabled = false;
                btnEditValues.Enabled = false;
            }
        }

        /// <summary>
        /// Takes the current field values and then clears the fields; clearing the text boxes fires
        /// their TextChanged handlers, so validation runs again.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            OmimAngabe newOmim = new OmimAngabe();

            newOmim.OmimGCode = lblGCode.Text;
            newOmim.OmimPCode = lblPCode.Text;
            newOmim.GenName = tbGenName.Text;
            newOmim.Erkrankungsart = tbErkrankungsart.Text;

            lblGCode.Text = string.Empty;
            lblPCode.Text = string.Empty;
            tbGenName.Text = string.Empty;
            tbErkrankungsart.Text = string.Empty;

            if (rowIndexInEditMode >= 0)
            {
                // Checks the bounds again, because rows can be removed while the stored index is
                // still set.
                if (dgvOMIMMulti.Rows.Count > rowIndexInEditMode)
                {
                    dgvOMIMMulti.Rows[rowIndexInEditMode].Cells[0].Value = newOmim.OmimGCode;
                    dgvOMIMMulti.Rows[rowIndexInEditMode].Cells[1].Value = newOmim.OmimPCode;
                    dgvOMIMMulti.Rows[rowIndexInEditMode].Cells[2].Value = newOmim.GenName;
                    dgvOMIMMulti.Rows[rowIndexInEditMode].Cells[3].Value = newOmim.Erkrankungsart;
                    // The Tag is replaced as well as the cells, because validation and the
                    // duplicate checks read the Tag.
                    dgvOMIMMulti.Rows[rowIndexInEditMode].Tag = newOmim;
                }
                rowIndexInEditMode = -1;
            }
            else
            {
                if (!AddOmimToList(newOmim))
                {
                    MessageBox.Show("Dieser Eintrag existiert bereits und wird nicht doppelt angelegt.", "Abbruch", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Returns false and adds nothing when any row's Tag matches all four fields exactly; for
        /// example, an existing entry with gene name "abc" does not block a new one with "ABC".
        /// </summary>
        private bool AddOmimToList(OmimAngabe newOmim)
        {
            List<OmimAngabe> currList = new List<OmimAngabe>();

            // Rows without an OmimAngabe Tag are ignored in the comparison.
            foreach (DataGridViewRow row in dgvOMIMMulti.Rows)
            {
                OmimAngabe exVal = row.Tag as OmimAngabe;
                if (exVal != null)
                {
                    currList.Add(exVal);
                }
            }

            if (currList.Find(exval => string.Compare(exval.Erkrankungsart, newOmim.Erkrankungsart, StringComparison.InvariantCulture) == 0 && string.Compare(exval.GenName, newOmim.GenName, StringComparison.InvariantCulture) == 0 &&
                string.Compare(exval.OmimGCode, newOmim.OmimGCode, StringComparison.InvariantCulture) == 0 && string.Compare(exval.OmimPCode, newOmim.OmimPCode, StringComparison.InvariantCulture) == 0) == null)
            {
                int newRow = dgvOMIMMulti.Rows.Add(newOmim.OmimGCode, newOmim.OmimPCode, newOmim.GenName, newOmim.Erkrankungsart);
                dgvOMIMMulti.Rows[newRow].Tag = newOmim;
                return true;
            }

            return false;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // The grid has MultiSelect turned off, so this only skips the case where nothing is
            // selected.
            if (dgvOMIMMulti.SelectedRows.Count == 1)
            {
                dgvOMIMMulti.Rows.Remove(dgvOMIMMulti.SelectedRows[0]);
            }
        }

        /// <summary>
        /// Loads the selected row's entry into the fields and remembers its index, so the next
        /// press of btnAdd writes back into that row.
        /// </summary>
        private void btnEditValues_Click(object sender, EventArgs e)
        {
            if (dgvOMIMMulti.SelectedRows.Count > 0)
            {
                OmimAngabe value = dgvOMIMMulti.SelectedRows[0].Tag as OmimAngabe;
                if (value != null)
                {
                    // Disabling Remove keeps the stored row index from pointing at a deleted row;
                    // a selection change turns the button back on and also cancels the edit.
                    btnRemove.Enabled = false;

                    lblGCode.Text = value.OmimGCode;
                    lblPCode.Text = value.OmimPCode;
                    tbGenName.Text = value.GenName;
                    tbErkrankungsart.Text = value.Erkrankungsart;
                    rowIndexInEditMode = dgvOMIMMulti.SelectedRows[0].Index;
                    // Returning here skips the "no entry selected" message below.
                    return;
                }
            }

            MessageBox.Show("Bitte wählen Sie zuerst einen Eintrag aus!", "Kein Eintrag gewählt", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// For each G-code in the chain, this builds an entry from that code plus the current
        /// P-code, gene name and disease text, and adds it to the grid.
        /// </summary>
        private void btnOmimChain_Click(object sender, EventArgs e)
        {
            if (lbOMIMChains.SelectedItem != null)
            {
                OMIMChain chain = lbOMIMChains.SelectedItem as OMIMChain;
                if (chain != null)
                {
                    StringBuilder strMessage = new StringBuilder();
                    StringBuilder strMessageUnknownGCode = new StringBuilder();
                    foreach (string gCode in chain.OMIMGCodes)
                    {
                        // The lookup ignores case, but the added entry keeps the chain's own
                        // spelling; codes not found in the code list are collected and skipped.
                        if (_codeListe.Find(oa => string.Compare(oa.OmimGCode, gCode, StringComparison.InvariantCultureIgnoreCase) == 0) == null)
                        {
                            strMessageUnknownGCode.AppendLine(gCode);
                            continue;
                        }
                        OmimAngabe newOmim = new OmimAngabe();
                        newOmim.OmimGCode = gCode;
                        newOmim.OmimPCode = lblPCode.Text;
                        newOmim.GenName = tbGenName.Text;
                        newOmim.Erkrankungsart = tbErkrankungsart.Text;

                        // Duplicates are found by AddOmimToList's exact match; for example, a
                        // chain {G1, G2}, where a row already has G1 with the same other three
                        // fields, adds only G2 and reports G1.
                        if (!AddOmimToList(newOmim))
                        {
                            strMessage.AppendLine(gCode);
                        }
                    }
                    // Both messages come after the loop, so every valid code is added before the
                    // user is told about duplicates or unknown codes.
                    if (strMessage.Length > 0)
                    {
                        MessageBox.Show(string.Format("Folgende Codes waren bereits in der Liste vorhanden und wurden deshalb nicht hinzugefügt: \r{0}", strMessage.ToString()), "Dubletten", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (strMessageUnknownGCode.Length > 0)
                    {
                        MessageBox.Show(string.Format("Folgende G-Codes sind nicht mehr gültig: \r{0}\r => Bitte ändern Sie die OMIM-Kette ensprechend ab!", strMessageUnknownGCode.ToString()), "Fehler", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                    }
                }
            }
        }

        private void lblManageOMIMChains_Click(object sender, EventArgs e)
        {
            // The chain management dialog is modal, and it is disposed as soon as it closes.
            using (OmimChainManagementDialog lannetor = new OmimChainManagementDialog())
            {
                lannetor.ShowDialog();
            }

            // Reloads the chains so that changes made in the management dialog show up at once,
            // which also re-evaluates whether the chain button is enabled.
            InitChainList();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires every event handler used above; the Load
        /// handler hooked here is what runs OmimInfoDialog_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblZiffernhinweis = new System.Windows.Forms.Label();
            this.lblVersioninfo = new System.Windows.Forms.Label();
            this.lblOmimGCode = new System.Windows.Forms.Label();
            this.lblOmimPCode = new System.Windows.Forms.Label();
            this.lblGenName = new System.Windows.Forms.Label();
            this.tbGenName = new System.Windows.Forms.TextBox();
            this.tbErkrankungsart = new System.Windows.Forms.TextBox();
            this.lblErkrankungsart = new System.Windows.Forms.Label();
            this.lblGCode = new System.Windows.Forms.Label();
            this.lblPCode = new System.Windows.Forms.Label();
            this.btnApplyGCode = new System.Windows.Forms.Button();
            this.btnApplyPCode = new System.Windows.Forms.Button();
            this.lbSearchResults = new System.Windows.Forms.ListBox();
            this.lblGPSearch = new System.Windows.Forms.Label();
            this.txtGPCodeSearch = new System.Windows.Forms.TextBox();
            this.gbMulti = new System.Windows.Forms.GroupBox();
            this.btnEditValues = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.dgvOMIMMulti = new System.Windows.Forms.DataGridView();
            this.colGCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGenName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisease = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbOMIMChains = new System.Windows.Forms.ListBox();
            this.btnOmimChain = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblManageOMIMChains = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            this.gbMulti.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOMIMMulti)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.lblManageOMIMChains);
            this.ContentPanel.Controls.Add(this.label1);
            this.ContentPanel.Controls.Add(this.btnOmimChain);
            this.ContentPanel.Controls.Add(this.lbOMIMChains);
            this.ContentPanel.Controls.Add(this.gbMulti);
            this.ContentPanel.Controls.Add(this.txtGPCodeSearch);
            this.ContentPanel.Controls.Add(this.lblGPSearch);
            this.ContentPanel.Controls.Add(this.lbSearchResults);
            this.ContentPanel.Controls.Add(this.btnApplyPCode);
            this.ContentPanel.Controls.Add(this.btnApplyGCode);
            this.ContentPanel.Controls.Add(this.lblPCode);
            this.ContentPanel.Controls.Add(this.lblGCode);
            this.ContentPanel.Controls.Add(this.tbErkrankungsart);
            this.ContentPanel.Controls.Add(this.lblErkrankungsart);
            this.ContentPanel.Controls.Add(this.tbGenName);
            this.ContentPanel.Controls.Add(this.lblGenName);
            this.ContentPanel.Controls.Add(this.lblOmimPCode);
            this.ContentPanel.Controls.Add(this.lblOmimGCode);
            this.ContentPanel.Controls.Add(this.lblVersioninfo);
            this.ContentPanel.Controls.Add(this.lblZiffernhinweis);
            this.ContentPanel.Size = new System.Drawing.Size(584, 478);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Location = new System.Drawing.Point(0, 0);
            this.BtnPanel.Size = new System.Drawing.Size(444, 36);
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // lblZiffernhinweis
            // 
            this.lblZiffernhinweis.AutoSize = true;
            this.lblZiffernhinweis.Location = new System.Drawing.Point(13, 10);
            this.lblZiffernhinweis.Name = "lblZiffernhinweis";
            this.lblZiffernhinweis.Size = new System.Drawing.Size(301, 13);
            this.lblZiffernhinweis.TabIndex = 0;
            this.lblZiffernhinweis.Text = "Hinweis: Für diese Ziffer sind zusätzliche Angaben erforderlich.";
            // 
            // lblVersioninfo
            // 
            this.lblVersioninfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersioninfo.Location = new System.Drawing.Point(3, 457);
            this.lblVersioninfo.Name = "lblVersioninfo";
            this.lblVersioninfo.Size = new System.Drawing.Size(578, 18);
            this.lblVersioninfo.TabIndex = 1;
            this.lblVersioninfo.Text = "Daten: Copyright © [1966 - #CurrentYear], Johns Hopkins University. All rights re" +
                "served. Stand: #Version";
            this.lblVersioninfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOmimGCode
            // 
            this.lblOmimGCode.AutoSize = true;
            this.lblOmimGCode.Location = new System.Drawing.Point(13, 174);
            this.lblOmimGCode.Name = "lblOmimGCode";
            this.lblOmimGCode.Size = new System.Drawing.Size(78, 13);
            this.lblOmimGCode.TabIndex = 2;
            this.lblOmimGCode.Text = "OMIM-G-Code:";
            // 
            // lblOmimPCode
            // 
            this.lblOmimPCode.AutoSize = true;
            this.lblOmimPCode.Location = new System.Drawing.Point(13, 201);
            this.lblOmimPCode.Name = "lblOmimPCode";
            this.lblOmimPCode.Size = new System.Drawing.Size(77, 13);
            this.lblOmimPCode.TabIndex = 3;
            this.lblOmimPCode.Text = "OMIM-P-Code:";
            // 
            // lblGenName
            // 
            this.lblGenName.AutoSize = true;
            this.lblGenName.Location = new System.Drawing.Point(13, 235);
            this.lblGenName.Name = "lblGenName";
            this.lblGenName.Size = new System.Drawing.Size(61, 13);
            this.lblGenName.TabIndex = 6;
            this.lblGenName.Text = "Gen-Name:";
            // 
            // tbGenName
            // 
            this.tbGenName.Location = new System.Drawing.Point(118, 232);
            this.tbGenName.Name = "tbGenName";
            this.tbGenName.Size = new System.Drawing.Size(453, 20);
            this.tbGenName.TabIndex = 7;
            this.tbGenName.TextChanged += new System.EventHandler(this.tbGenName_TextChanged);
            // 
            // tbErkrankungsart
            // 
            this.tbErkrankungsart.Location = new System.Drawing.Point(118, 258);
            this.tbErkrankungsart.Multiline = true;
            this.tbErkrankungsart.Name = "tbErkrankungsart";
            this.tbErkrankungsart.Size = new System.Drawing.Size(453, 62);
            this.tbErkrankungsart.TabIndex = 9;
            this.tbErkrankungsart.TextChanged += new System.EventHandler(this.tbErkrankungsart_TextChanged);
            // 
            // lblErkrankungsart
            // 
            this.lblErkrankungsart.AutoSize = true;
            this.lblErkrankungsart.Location = new System.Drawing.Point(13, 261);
            this.lblErkrankungsart.Name = "lblErkrankungsart";
            this.lblErkrankungsart.Size = new System.Drawing.Size(99, 13);
            this.lblErkrankungsart.TabIndex = 8;
            this.lblErkrankungsart.Text = "Art der Erkrankung:";
            // 
            // lblGCode
            // 
            this.lblGCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGCode.Location = new System.Drawing.Point(115, 171);
            this.lblGCode.Name = "lblGCode";
            this.lblGCode.Size = new System.Drawing.Size(101, 20);
            this.lblGCode.TabIndex = 10;
            // 
            // lblPCode
            // 
            this.lblPCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPCode.Location = new System.Drawing.Point(115, 196);
            this.lblPCode.Name = "lblPCode";
            this.lblPCode.Size = new System.Drawing.Size(101, 20);
            this.lblPCode.TabIndex = 11;
            // 
            // btnApplyGCode
            // 
            this.btnApplyGCode.Location = new System.Drawing.Point(222, 169);
            this.btnApplyGCode.Name = "btnApplyGCode";
            this.btnApplyGCode.Size = new System.Drawing.Size(187, 22);
            this.btnApplyGCode.TabIndex = 12;
            this.btnApplyGCode.Text = "<= Auswahl übernehmen für G-Code";
            this.btnApplyGCode.UseVisualStyleBackColor = true;
            this.btnApplyGCode.Click += new System.EventHandler(this.btnApplyGCode_Click);
            // 
            // btnApplyPCode
            // 
            this.btnApplyPCode.Location = new System.Drawing.Point(222, 196);
            this.btnApplyPCode.Name = "btnApplyPCode";
            this.btnApplyPCode.Size = new System.Drawing.Size(187, 22);
            this.btnApplyPCode.TabIndex = 13;
            this.btnApplyPCode.Text = "<= Auswahl übernehmen für P-Code";
            this.btnApplyPCode.UseVisualStyleBackColor = true;
            this.btnApplyPCode.Click += new System.EventHandler(this.btnApplyPCode_Click);
            // 
            // lbSearchResults
            // 
            this.lbSearchResults.FormattingEnabled = true;
            this.lbSearchResults.Location = new System.Drawing.Point(16, 56);
            this.lbSearchResults.Name = "lbSearchResults";
            this.lbSearchResults.Size = new System.Drawing.Size(420, 108);
            this.lbSearchResults.TabIndex = 14;
            // 
            // lblGPSearch
            // 
            this.lblGPSearch.AutoSize = true;
            this.lblGPSearch.Location = new System.Drawing.Point(13, 33);
            this.lblGPSearch.Name = "lblGPSearch";
            this.lblGPSearch.Size = new System.Drawing.Size(117, 13);
            this.lblGPSearch.TabIndex = 15;
            this.lblGPSearch.Text = "G- oder P-Code-&Suche:";
            // 
            // txtGPCodeSearch
            // 
            this.txtGPCodeSearch.Location = new System.Drawing.Point(136, 30);
            this.txtGPCodeSearch.Name = "txtGPCodeSearch";
            this.txtGPCodeSearch.Size = new System.Drawing.Size(112, 20);
            this.txtGPCodeSearch.TabIndex = 16;
            this.txtGPCodeSearch.TextChanged += new System.EventHandler(this.txtGPCodeSearch_TextChanged);
            // 
            // gbMulti
            // 
            this.gbMulti.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMulti.Controls.Add(this.btnEditValues);
            this.gbMulti.Controls.Add(this.btnRemove);
            this.gbMulti.Controls.Add(this.btnAdd);
            this.gbMulti.Controls.Add(this.dgvOMIMMulti);
            this.gbMulti.Location = new System.Drawing.Point(6, 326);
            this.gbMulti.Name = "gbMulti";
            this.gbMulti.Size = new System.Drawing.Size(564, 128);
            this.gbMulti.TabIndex = 17;
            this.gbMulti.TabStop = false;
            this.gbMulti.Text = "Zu dieser Ziffer bereits vergebene OMIM-Codes und -Erläuterungen:";
            // 
            // btnEditValues
            // 
            this.btnEditValues.Enabled = false;
            this.btnEditValues.Location = new System.Drawing.Point(312, 16);
            this.btnEditValues.Name = "btnEditValues";
            this.btnEditValues.Size = new System.Drawing.Size(135, 25);
            this.btnEditValues.TabIndex = 21;
            this.btnEditValues.Text = "Werte bearbeiten";
            this.btnEditValues.UseVisualStyleBackColor = true;
            this.btnEditValues.Click += new System.EventHandler(this.btnEditValues_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(463, 16);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(96, 25);
            this.btnRemove.TabIndex = 20;
            this.btnRemove.Text = "Entfernen";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(6, 16);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(159, 25);
            this.btnAdd.TabIndex = 19;
            this.btnAdd.Text = "Obige Auswahl übernehmen";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgvOMIMMulti
            // 
            this.dgvOMIMMulti.AllowUserToAddRows = false;
            this.dgvOMIMMulti.AllowUserToDeleteRows = false;
            this.dgvOMIMMulti.AllowUserToResizeColumns = false;
            this.dgvOMIMMulti.AllowUserToResizeRows = false;
            this.dgvOMIMMulti.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOMIMMulti.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvOMIMMulti.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOMIMMulti.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGCode,
            this.colPCode,
            this.colGenName,
            this.colDisease});
            this.dgvOMIMMulti.Location = new System.Drawing.Point(6, 44);
            this.dgvOMIMMulti.MultiSelect = false;
            this.dgvOMIMMulti.Name = "dgvOMIMMulti";
            this.dgvOMIMMulti.ReadOnly = true;
            this.dgvOMIMMulti.RowHeadersVisible = false;
            this.dgvOMIMMulti.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOMIMMulti.Size = new System.Drawing.Size(552, 78);
            this.dgvOMIMMulti.TabIndex = 13;
            this.dgvOMIMMulti.SelectionChanged += new System.EventHandler(this.dgvOMIMMulti_SelectionChanged);
            // 
            // colGCode
            // 
            this.colGCode.HeaderText = "OMIM-G-Code";
            this.colGCode.Name = "colGCode";
            this.colGCode.ReadOnly = true;
            // 
            // colPCode
            // 
            this.colPCode.HeaderText = "OMIM-P-Code";
            this.colPCode.Name = "colPCode";
            this.colPCode.ReadOnly = true;
            // 
            // colGenName
            // 
            this.colGenName.HeaderText = "Gen-Name";
            this.colGenName.Name = "colGenName";
            this.colGenName.ReadOnly = true;
            // 
            // colDisease
            // 
            this.colDisease.HeaderText = "Erkrankung";
            this.colDisease.Name = "colDisease";
            this.colDisease.ReadOnly = true;
            // 
            // lbOMIMChains
            // 
            this.lbOMIMChains.FormattingEnabled = true;
            this.lbOMIMChains.Location = new System.Drawing.Point(452, 56);
            this.lbOMIMChains.Name = "lbOMIMChains";
            this.lbOMIMChains.Size = new System.Drawing.Size(119, 108);
            this.lbOMIMChains.TabIndex = 18;
            // 
            // btnOmimChain
            // 
            this.btnOmimChain.Location = new System.Drawing.Point(452, 171);
            this.btnOmimChain.Name = "btnOmimChain";
            this.btnOmimChain.Size = new System.Drawing.Size(119, 22);
            this.btnOmimChain.TabIndex = 19;
            this.btnOmimChain.Text = "Kette übernehmen";
            this.btnOmimChain.UseVisualStyleBackColor = true;
            this.btnOmimChain.Click += new System.EventHandler(this.btnOmimChain_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(449, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "OMIM-G-Ketten:";
            // 
            // lblManageOMIMChains
            // 
            this.lblManageOMIMChains.AutoSize = true;
            this.lblManageOMIMChains.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblManageOMIMChains.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblManageOMIMChains.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblManageOMIMChains.Location = new System.Drawing.Point(466, 203);
            this.lblManageOMIMChains.Name = "lblManageOMIMChains";
            this.lblManageOMIMChains.Size = new System.Drawing.Size(87, 13);
            this.lblManageOMIMChains.TabIndex = 21;
            this.lblManageOMIMChains.Text = "Ketten verwalten";
            this.lblManageOMIMChains.Click += new System.EventHandler(this.lblManageOMIMChains_Click);
            // 
            // OmimInfoDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 526);
            this.Name = "OmimInfoDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zusätzliche Angaben (OMIM)";
            this.Load += new System.EventHandler(this.OmimInfoDialog_Load);
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.gbMulti.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOMIMMulti)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private IContainer components;
        private Label lblZiffernhinweis;
        private Label lblVersioninfo;
        private Label lblOmimPCode;
        private Label lblOmimGCode;
        private TextBox tbGenName;
        private Label lblGenName;
        private TextBox tbErkrankungsart;
        private Label lblErkrankungsart;
        private Label lblPCode;
        /// <summary>
        /// The two code labels are not editable; they are filled only by the apply buttons, by
        /// prefilling, by entering edit mode, and by btnAdd clearing them.
        /// </summary>
        private Label lblGCode;
        private Button btnApplyPCode;
        private Button btnApplyGCode;
        private ListBox lbSearchResults;
        private TextBox txtGPCodeSearch;
        private Label lblGPSearch;
        private GroupBox gbMulti;
        /// <summary>
        /// Each row's Tag holds its OmimAngabe, and validation, duplicate checks and OK all read
        /// the Tag rather than the cell values.
        /// </summary>
        private DataGridView dgvOMIMMulti;
        private DataGridViewTextBoxColumn colGCode;
        private DataGridViewTextBoxColumn colPCode;
        private DataGridViewTextBoxColumn colGenName;
        private DataGridViewTextBoxColumn colDisease;
        private Button btnRemove;
        private Button btnAdd;
        private Button btnEditValues;
        /// <summary>
        /// Bound to the OMIMChain array from the service; each chain provides the list of G-codes
        /// that btnOmimChain_Click adds.
        /// </summary>
        private ListBox lbOMIMChains;
        private Label label1;
        private Button btnOmimChain;
        private Label lblManageOMIMChains;
    }
}
