/*
 * Windows Forms dialog that collects HGNC gene details (gene symbol, gene name, type of disease),
 * either as one entry or, in multi mode, as a grid of entries. On load it fetches the full code
 * catalogue and, in multi mode, the chain list from the Leistungsvergabe service. The search box
 * filters the catalogue, and the chosen symbol is copied into a read-only label. Callers set the
 * mode through the constructor or AllowMulti before assigning HGNCWerte, whose setter pushes the
 * entries into the controls. Every edit reruns ValidateHGNC, which colours failing labels or grid
 * rows red; OK closes only once validation passes, after which HGNCWerte holds the collected
 * entries, read from the HGNCAngabe objects kept in each grid row's Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    public partial class HGNCInfoDialog : DialogBase
    {
        /// <summary>
        /// Source of the code catalogue and the chain list; it is fetched from the service manager
        /// when the dialog is constructed.
        /// </summary>
        private readonly ILeistungsvergabeService _leistungsService = Client.Services.ServiceManager.GetService<ILeistungsvergabeService>();
        /// <summary>
        /// Holds the entries passed in through HGNCWerte and, after a successful OK, the entries
        /// handed back; the same list instance is emptied after loading and refilled in
        /// OkBtn_Click.
        /// </summary>
        private List<HGNCAngabe> _hgncWerte = new List<HGNCAngabe>();
        private bool _showZiffernHinweis;
        /// <summary>
        /// When false, ValidateSingleHGNCCode reports NoGenSymbolNecessary for every entry, so
        /// validation never fails, and Load disables the apply button and the gene-name box.
        /// </summary>
        private bool _GenSymbolNecessary = true;
        /// <summary>
        /// Full catalogue, loaded once in InitCodeList; searching binds filtered copies of it,
        /// while chain lookup always runs against the full list.
        /// </summary>
        private List<HGNCAngabe> _codeListe = new List<HGNCAngabe>();
        private bool _allowMulti;

        /// <summary>
        /// Load and InitHGNCValues read the backing field, so it must hold its final value before
        /// the dialog loads and before HGNCWerte is assigned; changing it later does not show or
        /// hide the grid.
        /// </summary>
        public bool AllowMulti
        {
            get
            {
                return _allowMulti;
            }
            set
            {
                _allowMulti = value;
            }
        }

        /// <summary>
        /// Defaults to no hint label, a required gene symbol and single-entry mode.
        /// </summary>
        public HGNCInfoDialog()
            : this(false, true, false)
        {
        }

        /// <summary>
        /// The flags are stored before InitializeComponent, but the hint label's visibility can
        /// only be set afterwards, because the label is created there.
        /// </summary>
        public HGNCInfoDialog(bool ShowZiffernHinweis, bool GenSymbolNecessary, bool allowMulti)
        {
            _showZiffernHinweis = ShowZiffernHinweis;
            _GenSymbolNecessary = GenSymbolNecessary;
            _allowMulti = allowMulti;
            InitializeComponent();
            lblZiffernhinweis.Visible = _showZiffernHinweis;
        }

        private void HGNCInfoDialog_Load(object sender, EventArgs e)
        {
            InitCodeList();
            if (_GenSymbolNecessary)
            {
                btnApplyGenSymbol.Enabled = true;
                tbGenName.Enabled = true;
            }
            else
            {
                btnApplyGenSymbol.Enabled = false;
                tbGenName.Enabled = false;
            }

            if (_allowMulti)
            {                
                // This enables the chain button first; InitChainList then disables it again if no
                // chains exist, so these two lines must stay in this order.
                btnHGNCChain.Enabled = true;
                InitChainList();                               
                lbHGNCChains.Enabled = true;
                gbMulti.Visible = true;
                // Multi mode makes the form taller to fit the grid group box, which is hidden in
                // single mode.
                Height = 565;
            }
            else
            {
                btnHGNCChain.Enabled = false;
                lbHGNCChains.Enabled = false;
                gbMulti.Visible = false;
                Height = 450;
            }            
        }        

        private void InitChainList()
        {
            // Detaching first drops the old binding before the freshly fetched chains are bound;
            // this also runs after the chain management dialog closes.
            lbHGNCChains.DataSource = null;
            var chainsListe = _leistungsService.GetAllHGNCChains();
            lbHGNCChains.DataSource = chainsListe;
            // The chain button is usable only when at least one chain came back; a null result
            // counts as none.
            btnHGNCChain.Enabled = chainsListe != null && chainsListe.Length != 0;
        }

        private void InitCodeList()
        {
            HGNCAngabe[] dbCodes = _leistungsService.GetAllHGNCCodes();
            // When the service returns no codes, the catalogue is an empty list, so search and
            // chain lookup simply find nothing.
            if (!dbCodes.IsNullOrEmpty())
            {
                _codeListe = new List<HGNCAngabe>(dbCodes);
            }
            else
            {
                _codeListe = new List<HGNCAngabe>();
            }
            lbSearchResults.DataSource = _codeListe;            
        }

        private void txtGPCodeSearch_TextChanged(object sender, EventArgs e)
        {
            // Empty text starts no search, so the list keeps showing the last filtered result.
            if (txtGensymbolCodeSearch.Text.Length > 0)
            {
                SearchCode(txtGensymbolCodeSearch.Text);
            }
        }

        private void SearchCode(string genSymbol)
        {
            lbSearchResults.DataSource = null;            
            // The match is an ordinal, case-sensitive substring test on GenSymbol. For example,
            // "CA1" matches "BRCA1", but "brca" matches neither "BRCA1" nor "BRCA2". Entries
            // without a symbol are skipped.
            List<HGNCAngabe> pResult = _codeListe.FindAll(elem => !string.IsNullOrEmpty(elem.GenSymbol) && elem.GenSymbol.Contains(genSymbol));
            lbSearchResults.DataSource = pResult;
        }

        public List<HGNCAngabe> HGNCWerte
        {
            get
            {
                return _hgncWerte;
            }
            set
            {                
                // Assigning loads the entries into the controls at once, using the current value
                // of AllowMulti.
                _hgncWerte = value;
                InitHGNCValues();
            }
        }

        /// <summary>
        /// Multi mode rebuilds the grid with one row per entry and stores the entry in the row's
        /// Tag. Single mode shows only the first entry and ignores the rest.
        /// </summary>
        private void InitHGNCValues()
        {
            if (_allowMulti)
            {
                dgvHGNCMulti.Rows.Clear();
                foreach (var einzelwerte in _hgncWerte)
                {
                    int row = dgvHGNCMulti.Rows.Add(einzelwerte.GenSymbol, einzelwerte.GenName, einzelwerte.ArtDerErkrankung);
                    dgvHGNCMulti.Rows[row].Tag = einzelwerte;
                }
            }
            else
            {
                if (_hgncWerte != null && _hgncWerte.Count > 0)
                {
                    lblGenSymbol.Text = _hgncWerte[0].GenSymbol;
                    tbGenName.Text = _hgncWerte[0].GenName;
                    tbErkrankungsart.Text = _hgncWerte[0].ArtDerErkrankung;
                }
            }
           
            // This clears the very list the caller assigned; HGNCWerte stays empty until OK
            // rebuilds it from the controls.
            _hgncWerte.Clear();
            ValidateHGNC();
        }

        /// <summary>
        /// Returns false as soon as any checked entry yields one of the four failure results. Label
        /// and row colours are reset first, so red marks from an earlier run disappear once the
        /// input is fixed.
        /// </summary>
        private bool ValidateHGNC()
        {
            bool anyValueOK = true;
            lblGenName.ForeColor = SystemColors.ControlText;
            lblHGNCGensymbolCode.ForeColor = SystemColors.ControlText;
            lblErkrankungsart.ForeColor = SystemColors.ControlText;

            foreach (var row in dgvHGNCMulti.Rows)
            {
                ((DataGridViewRow)row).DefaultCellStyle.ForeColor = SystemColors.ControlText;
            }            

            if (_allowMulti)
            {
                // Only rows whose Tag holds an entry are checked. In multi mode the input fields
                // above the grid are not validated here, so an incomplete pending entry does not
                // block OK.
                foreach (DataGridViewRow row in dgvHGNCMulti.Rows)
                {
                    if (row.Tag is HGNCAngabe)
                    {
                        GenSymbolValidationResult valResult = ValidateSingleHGNCCode(row.Tag as HGNCAngabe);
                        if ((valResult == GenSymbolValidationResult.NoGenSymbolNorGenName) || 
                            (valResult == GenSymbolValidationResult.ErsatzwertAndNoGenName) ||
                            (valResult == GenSymbolValidationResult.ErsatzwertAndNoArtDerErkrankung) ||
                            (valResult == GenSymbolValidationResult.ErsatzwertAndNoGenNameAndNoArtDerErkrankung))
                        {
                            row.DefaultCellStyle.ForeColor = Color.Red;
                            anyValueOK = false;
                        }
                    }
                }
            }
            else
            {
                // Single mode validates a temporary entry built from the three input controls.
                HGNCAngabe hgnc = new HGNCAngabe();
                hgnc.GenSymbol = lblGenSymbol.Text;
                hgnc.GenName = tbGenName.Text;
                hgnc.ArtDerErkrankung = tbErkrankungsart.Text;

                GenSymbolValidationResult valResult = ValidateSingleHGNCCode(hgnc);

                if ((valResult == GenSymbolValidationResult.NoGenSymbolNorGenName) ||
                    (valResult == GenSymbolValidationResult.ErsatzwertAndNoGenName) ||
                    (valResult == GenSymbolValidationResult.ErsatzwertAndNoGenNameAndNoArtDerErkrankung) ||
                    (valResult == GenSymbolValidationResult.ErsatzwertAndNoArtDerErkrankung))
                {
                    anyValueOK = false;

                    // NoGenSymbolNorGenName marks both the symbol and name labels, and the
                    // substitute-value cases mark the name and/or disease labels matching what is
                    // missing.
                    if ((valResult == GenSymbolValidationResult.NoGenSymbolNorGenName))
                    {
                        lblGenName.ForeColor = Color.Red;
                        lblHGNCGensymbolCode.ForeColor = Color.Red;
                    }
                    else if ((valResult == GenSymbolValidationResult.ErsatzwertAndNoGenName))
                    {
                        lblGenName.ForeColor = Color.Red;
                    }
                    else if (valResult == GenSymbolValidationResult.ErsatzwertAndNoArtDerErkrankung)
                    {
                        lblErkrankungsart.ForeColor = Color.Red;
                    }
                    else if (valResult == GenSymbolValidationResult.ErsatzwertAndNoGenNameAndNoArtDerErkrankung)
                    {
                        lblGenName.ForeColor = Color.Red;
                        lblErkrankungsart.ForeColor = Color.Red;
                    }
                }
            }

            return anyValueOK;
        }

        /// <summary>
        /// Example traces: an empty name plus an empty, non-substitute symbol gives
        /// NoGenSymbolNorGenName. An empty name with a substitute symbol gives
        /// ErsatzwertAndNoGenName, which becomes ErsatzwertAndNoGenNameAndNoArtDerErkrankung if the
        /// disease is also empty. A filled name with a substitute symbol and an empty disease gives
        /// ErsatzwertAndNoArtDerErkrankung. A real symbol with an empty name and disease returns
        /// ValidationOK.
        /// </summary>
        private GenSymbolValidationResult ValidateSingleHGNCCode(HGNCAngabe hgnc)
        {
            GenSymbolValidationResult valResult = GenSymbolValidationResult.ValidationOK;

            if (_GenSymbolNecessary)
            {
                // A missing gene name is marked only when the symbol is missing as well. If the
                // symbol is a substitute value, the more specific result replaces the first one.
                if (string.IsNullOrEmpty(hgnc.GenName))
                {
                    if (string.IsNullOrEmpty(hgnc.GenSymbol))
                    {
                        valResult = GenSymbolValidationResult.NoGenSymbolNorGenName;
                    }
                    if (hgnc.IsGenSymbolErsatzwert)
                    {
                        valResult = GenSymbolValidationResult.ErsatzwertAndNoGenName;
                    }
                }

                // An empty disease type counts only when the symbol is a substitute value; with a
                // real symbol it passes.
                if (string.IsNullOrEmpty(hgnc.ArtDerErkrankung))
                {
                    if (hgnc.IsGenSymbolErsatzwert)
                    {
                        if (valResult == GenSymbolValidationResult.ErsatzwertAndNoGenName)
                        {
                            valResult = GenSymbolValidationResult.ErsatzwertAndNoGenNameAndNoArtDerErkrankung;
                        }
                        else
                        {
                            valResult = GenSymbolValidationResult.ErsatzwertAndNoArtDerErkrankung;
                        }
                    }
                }
            }
            else
            {
                valResult = GenSymbolValidationResult.NoGenSymbolNecessary;
            }

            return valResult;
        }

        /// <summary>
        /// Only the symbol is taken over; the name and disease keep their current text. The symbol
        /// label has no change handler, so validation is called explicitly.
        /// </summary>
        private void btnApplyGenSymbol_Click(object sender, EventArgs e)
        {
            if (lbSearchResults.SelectedItem != null)
            {
                HGNCAngabe selectedCode = lbSearchResults.SelectedItem as HGNCAngabe;
                if (selectedCode != null)
                {
                    lblGenSymbol.Text = selectedCode.GenSymbol;                    
                    ValidateHGNC();
                }
            }
        }

        private void tbGenName_TextChanged(object sender, EventArgs e)
        {
            ValidateHGNC();
        }

        private void tbErkrankungsart_TextChanged(object sender, EventArgs e)
        {
            ValidateHGNC();
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            if (!ValidateHGNC())
            {
                // Setting the form's DialogResult to None keeps the modal dialog open so the user
                // can correct the input.
                DialogResult = DialogResult.None;
                MessageBox.Show("Bitte korrigieren Sie Ihre Angaben!", "Fehlerhafte Angaben", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                HGNCAngabe newHGNC = new HGNCAngabe();
                newHGNC.GenSymbol = lblGenSymbol.Text;
                newHGNC.GenName = tbGenName.Text;
                newHGNC.ArtDerErkrankung = tbErkrankungsart.Text;
                // The result is rebuilt from scratch on each successful OK.
                _hgncWerte.Clear();

                if (_allowMulti)
                {
                    // Grid rows are copied in display order, so edits made through the grid are
                    // what is returned.
                    foreach (var row in dgvHGNCMulti.Rows)
                    {
                        if (((DataGridViewRow)row).Tag is HGNCAngabe)
                        {
                            _hgncWerte.Add(((DataGridViewRow)row).Tag as HGNCAngabe);
                        }
                    }
                    // The pending field entry is appended as well, unless HGNCAngabe.IsEmpty
                    // reports it empty or all three fields match a row exactly (case-sensitive).
                    // So text typed but never added through the add button is still returned.
                    if (!newHGNC.IsEmpty && (_hgncWerte.Find(exval => string.Compare(exval.ArtDerErkrankung, newHGNC.ArtDerErkrankung, StringComparison.InvariantCulture) == 0 && 
                                                                      string.Compare(exval.GenName, newHGNC.GenName, StringComparison.InvariantCulture) == 0 && 
                                                                      string.Compare(exval.GenSymbol, newHGNC.GenSymbol, StringComparison.InvariantCulture) == 0) == null))
                    {
                        _hgncWerte.Add(newHGNC);
                    }
                }
                else
                {
                    // Single mode always returns exactly one entry built from the fields.
                    _hgncWerte.Add(newHGNC);
                }
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// -1 means no edit is in progress; any other value is the grid row index that btnAdd_Click
        /// overwrites.
        /// </summary>
        private int rowIndexInEditMode = -1;
        private void dgvOMIMMulti_SelectionChanged(object sender, EventArgs e)
        {
            // Any selection change ends a pending edit, so the next add appends a row instead of
            // replacing one.
            rowIndexInEditMode = -1;
            if (dgvHGNCMulti.SelectedRows.Count > 0)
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

        private void btnAdd_Click(object sender, EventArgs e)
        {
            HGNCAngabe newHGNC = new HGNCAngabe();
            newHGNC.GenSymbol = lblGenSymbol.Text;
            newHGNC.GenName = tbGenName.Text;
            newHGNC.ArtDerErkrankung = tbErkrankungsart.Text;

            // Clearing the two text boxes fires their change handlers, which revalidate the form.
            lblGenSymbol.Text = string.Empty;
            tbGenName.Text = string.Empty;
            tbErkrankungsart.Text = string.Empty;

            // im Edit-Falle wird ein vorhandener Wert ersetzt
            if (rowIndexInEditMode >= 0)
            {                
                // Guards against an index past the current row count. The edited row is replaced
                // in place without a duplicate check.
                if (dgvHGNCMulti.Rows.Count > rowIndexInEditMode)
                {                   
                    dgvHGNCMulti.Rows[rowIndexInEditMode].Cells[0].Value = newHGNC.GenSymbol;
                    dgvHGNCMulti.Rows[rowIndexInEditMode].Cells[1].Value = newHGNC.GenName;
                    dgvHGNCMulti.Rows[rowIndexInEditMode].Cells[2].Value = newHGNC.ArtDerErkrankung;                    
                    dgvHGNCMulti.Rows[rowIndexInEditMode].Tag = newHGNC;                    
                }

                rowIndexInEditMode = -1;
            }
            else
            {
                // nicht im Edit-Falle wird der Wert nur hinzugefügt
                bool isAdded = AddHGNCToList(newHGNC);

                // The inputs were already cleared above, so a rejected duplicate is not put back
                // into them.
                if (!isAdded)
                {
                    MessageBox.Show("Dieser Eintrag existiert bereits und wird nicht doppelt angelegt.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            
        }

        /// <summary>
        /// Compares against the entries in the row Tags and adds a row only when no entry has the
        /// same disease, name and symbol under case-sensitive invariant comparison. For example,
        /// "BRCA1" already present and "brca1" with the same texts counts as new. Returns whether a
        /// row was added.
        /// </summary>
        private bool AddHGNCToList(HGNCAngabe newHGNC)
        {
            List<HGNCAngabe> values = new List<HGNCAngabe>();
            foreach (var row in dgvHGNCMulti.Rows)
            {
                if (((DataGridViewRow)row).Tag is HGNCAngabe)
                {
                    values.Add(((DataGridViewRow)row).Tag as HGNCAngabe);
                }
            }

            if (values.Find(exval => string.Compare(exval.ArtDerErkrankung, newHGNC.ArtDerErkrankung, StringComparison.InvariantCulture) == 0 &&
                                     string.Compare(exval.GenName, newHGNC.GenName, StringComparison.InvariantCulture) == 0 &&
                                     string.Compare(exval.GenSymbol, newHGNC.GenSymbol, StringComparison.InvariantCulture) == 0) == null)
            {
                int rowIndex = dgvHGNCMulti.Rows.Add(newHGNC.GenSymbol, newHGNC.GenName, newHGNC.ArtDerErkrankung);                
                dgvHGNCMulti.Rows[rowIndex].Tag = newHGNC;
                return true;
            }
            return false;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // MultiSelect is off in the designer, so at most one row can be selected.
            if (dgvHGNCMulti.SelectedRows.Count == 1)
            {
                dgvHGNCMulti.Rows.Remove(dgvHGNCMulti.SelectedRows[0]);
            }
        }

        private void btnEditValues_Click(object sender, EventArgs e)
        {
            if (dgvHGNCMulti.SelectedRows.Count > 0)
            {
                if (dgvHGNCMulti.SelectedRows[0].Tag is HGNCAngabe)
                {
                    // Remove stays disabled until the next selection change, which also cancels
                    // this edit.
                    btnRemove.Enabled = false;
                    HGNCAngabe angabeToEdit = dgvHGNCMulti.SelectedRows[0].Tag as HGNCAngabe;
                    lblGenSymbol.Text = angabeToEdit.GenSymbol;
                    tbGenName.Text = angabeToEdit.GenName;
                    tbErkrankungsart.Text = angabeToEdit.ArtDerErkrankung;
                    // The next add click overwrites this row index instead of appending.
                    rowIndexInEditMode = dgvHGNCMulti.SelectedRows[0].Index;
                    return;
                }
            }

            MessageBox.Show("Bitte wählen Sie zuerst einen Eintrag aus!", "Kein Eintrag gewählt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnHGNCChain_Click(object sender, EventArgs e)
        {
            if (lbHGNCChains.SelectedItem != null)
            {
                HGNCChain selectedChain = lbHGNCChains.SelectedItem as HGNCChain;
                if (selectedChain != null)
                {
                    StringBuilder redundantCodes = new StringBuilder();
                    StringBuilder formerCodes = new StringBuilder();

                    // For example, a chain of A, B and C, where A is already a grid row with the
                    // same texts and C is missing from the catalogue, adds only B, then lists A as
                    // a duplicate and C as no longer valid.
                    foreach (var genSymbol in selectedChain.HGNCCodes)
                    {
                        // The catalogue lookup ignores case, but the row receives the chain's own
                        // spelling of the symbol, and the later duplicate check is case-sensitive.
                        HGNCAngabe dialogCode = _codeListe.Find(oa => String.Compare(oa.GenSymbol, genSymbol, StringComparison.InvariantCultureIgnoreCase) == 0);
                        if (dialogCode == null)
                        {
                            formerCodes.AppendLine(genSymbol);
                        }
                        else
                        {
                            HGNCAngabe newHGNC = new HGNCAngabe();
                            newHGNC.GenSymbol = genSymbol;
                            // Every chain member takes the current name and disease text from the
                            // input fields, so all rows added here share them.
                            newHGNC.GenName = tbGenName.Text;
                            newHGNC.ArtDerErkrankung = tbErkrankungsart.Text;

                            bool isAdded = AddHGNCToList(newHGNC);

                            if (!isAdded)
                            {
                                redundantCodes.AppendLine(genSymbol);
                            }                            
                        }
                    }

                    // Both summaries are shown only after every symbol in the chain has been
                    // processed.
                    if (redundantCodes.Length > 0)
                    {
                        MessageBox.Show(string.Format("Folgende Codes waren bereits in der Liste vorhanden und wurden deshalb nicht hinzugefügt: \r{0}", redundantCodes.ToString()), "Dubletten", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    if (formerCodes.Length > 0)
                    {
                        MessageBox.Show(string.Format("Folgende Gensymbole sind nicht mehr gültig: \r{0}\r => Bitte ändern Sie die HGNC-Kette ensprechend ab!", formerCodes.ToString()), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        private void lblManageHGNCChains_Click(object sender, EventArgs e)
        {
            using (OmimChainManagementDialog dialog = new OmimChainManagementDialog())
            {
                dialog.ShowDialog();
            }
            // Reloads the chains after the modal management dialog closes, so changes made there
            // appear here and the chain button's enabled state is updated.
            InitChainList();
        }
    }
}
