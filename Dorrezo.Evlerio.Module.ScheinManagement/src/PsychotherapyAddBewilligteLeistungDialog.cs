/*
 * Lets the user enter an approved service code with a billed count and returns it as FK4253
 * entries for the insured person or FK4256 entries for the Bezugsperson, chosen by a flag the
 * constructor sets. Typing a code that matches the group pattern enables seven checkbox and count
 * rows whose captions are derived from that code, so several codes can be returned at once; any
 * other code is paired with the single tbFK4254 count. Read4253 and Read4256 build the list,
 * collect per-field error text and recolour labels. ValidateEntries runs the reader for the
 * current mode and adds duplicate checks against the lists passed to the constructor; OK closes
 * the dialog only when no errors remain. Callers then read Leistungen4253 or Leistungen4256, which
 * read the controls again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ScheinManagement;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    public partial class PsychotherapyAddBewilligteLeistungDialog : Form
    {
        /// <summary>
        /// Chooses the output: true makes Read4256 produce FK4256 entries, false makes Read4253
        /// produce FK4253 entries; the reader for the other mode returns null.
        /// </summary>
        private bool _leistungIsForBezugsperson = false;
        /// <summary>
        /// Entries already present, supplied by the constructor and used only by ValidateEntries to
        /// reject repeated codes; null or empty skips that comparison.
        /// </summary>
        private List<FK4253> _existingLeistungen53;
        private List<FK4256> _existingLeistungen56;

        /// <summary>
        /// Setting this after construction changes which reader produces data, but leaves the
        /// captions the constructor chose and the cbAddBSuffix state set by tbFK4253_TextChanged.
        /// </summary>
        public bool LeistungForBezugsperson
        {
            get
            {
                return _leistungIsForBezugsperson;
            }
            set
            {
                _leistungIsForBezugsperson = value;
            }
        }

        /// <summary>
        /// Reads the controls again on every access instead of returning a cached result, and drops
        /// the error text; yields null in Bezugsperson mode or for a blank code. Each access can
        /// also reset or redden label colours.
        /// </summary>
        public List<FK4253> Leistungen4253
        {
            get
            {
                string invalidGOPs;
                return Read4253(out invalidGOPs);
            }
        }

        public List<FK4256> Leistungen4256
        {
            get
            {
                string invalidGOPs;
                return Read4256(out invalidGOPs);
            }
        }

        /// <summary>
        /// Counterpart of Read4253 for the Bezugsperson, storing counts in FK4257 instead of
        /// FK4254. The list holds only rows that have a count; each missing count adds a line to
        /// invalidGOPs, so a non-null list can arrive together with errors. Returns null with null
        /// errors outside Bezugsperson mode or for blank input.
        /// </summary>
        private List<FK4256> Read4256(out string invalidGOPs)
        {
            // Reset first, so a red mark left by an earlier failed read disappears once a count
            // has been entered.
            lblFK4254.ForeColor = SystemColors.ControlText;
            StringBuilder sb = new StringBuilder();
            if (!_leistungIsForBezugsperson)
            {
                invalidGOPs = null;
                return null;
            }

            List<FK4256> Leistungen = new List<FK4256>();
            // The text is used as typed, without trimming; only blank or whitespace-only input
            // leads to the null result below.
            string erbrachteLeistung = tbFK4253.Text;
            if (!string.IsNullOrWhiteSpace(erbrachteLeistung))
            {
                // A group code such as 3552X takes its counts from the checked rows; any other
                // text becomes one entry with the tbFK4254 count. This branch relies on the
                // pattern alone, not on whether the group box is enabled.
                if (psychoGruppenleistungenRegex.IsMatch(erbrachteLeistung))
                {
                    // psychotherapeutische Gruppenleistungen automatisch übernehmen:
                    foreach (Control cbObj in gbAutoFK425X.Controls)
                    {
                        // Rows are visited in the group box's control collection order, so the
                        // result follows that order rather than the numeric suffix; only
                        // checkboxes start a row.
                        if (cbObj is CheckBox)
                        {
                            // Partner names come from the checkbox name, e.g. cbAuto53_5 becomes
                            // mtbAuto53_5 and lblAuto53_5.
                            Control tbObj = GetMatchingControlToCheckbox(((CheckBox)cbObj).Name.Replace("cb", "mtb"));
                            Control lblObj = GetMatchingControlToCheckbox(((CheckBox)cbObj).Name.Replace("cb", "lbl"));
                            if (((CheckBox)cbObj).Checked)
                            {
                                FK4256 OneLeistung = new FK4256();
                                OneLeistung.FK4256Value = ((CheckBox)cbObj).Text;
                                // Without both partners no count can be read, so the row yields an
                                // error line and no entry.
                                if (tbObj != null && lblObj != null)
                                {
                                    string tbText = tbObj.Text;
                                    if (!string.IsNullOrEmpty(tbText))
                                    {
                                        // The 000 mask admits at most three digits; e.g. an entry
                                        // of 12 sets FK4257 to 12.
                                        OneLeistung.FK4257 = Convert.ToInt32(tbText);
                                        Leistungen.Add(OneLeistung);
                                        lblObj.ForeColor = SystemColors.ControlText;
                                    }
                                    else
                                    {
                                        sb.Append("Die Anzahl abgerechneter Leistungen zur Ziffer ");
                                        sb.Append(OneLeistung.FK4256Value);
                                        sb.AppendLine(" wurde nicht angegeben.");
                                        lblObj.ForeColor = Color.Red;
                                    }
                                }
                                else
                                {
                                    sb.Append("Die Anzahl zur Ziffer ");
                                    sb.Append(OneLeistung.FK4256Value);
                                    sb.AppendLine(" kann nicht ermittelt werden.");
                                }
                            }
                            else
                            {
                                // Unchecked rows are not reported, so any red mark left from an
                                // earlier read is cleared.
                                if (lblObj != null)
                                {
                                    lblObj.ForeColor = SystemColors.ControlText;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Single code: e.g. text 12345 with count 2 yields one entry with FK4256Value
                    // 12345 and FK4257 2.
                    FK4256 OneLeistung = new FK4256();
                    OneLeistung.FK4256Value = erbrachteLeistung;
                    string tbFK4254Text = tbFK4254.Text;
                    if (!string.IsNullOrEmpty(tbFK4254Text))
                    {
                        OneLeistung.FK4257 = Convert.ToInt32(tbFK4254Text);
                        Leistungen.Add(OneLeistung);
                    }
                    else
                    {
                        sb.Append("Die Anzahl abgerechneter Leistungen zur Ziffer ");
                        sb.Append(OneLeistung.FK4256Value);
                        sb.AppendLine(" wurde nicht angegeben.");
                        lblFK4254.ForeColor = Color.Red;
                    }
                }
            }
            else
            {
                invalidGOPs = null;
                return null;
            }
            invalidGOPs = sb.ToString();
            return Leistungen;
        }

        /// <summary>
        /// Searches only the group box's direct children by exact name; returns null unless exactly
        /// one control matches.
        /// </summary>
        private Control GetMatchingControlToCheckbox(string controlNameKey)
        {
            Control[] c = gbAutoFK425X.Controls.Find(controlNameKey, false);
            if (c != null && c.Length == 1)
            {
                return c[0];
            }
            return null;
        }

        /// <summary>
        /// Builds FK4253 entries for the insured person. Returns null with null errors in
        /// Bezugsperson mode or for blank input; otherwise it returns the entries that have counts,
        /// plus error text for the rows or the single code whose count is missing.
        /// </summary>
        private List<FK4253> Read4253(out string invalidGOPs)
        {
            lblFK4254.ForeColor = SystemColors.ControlText;
            StringBuilder sb = new StringBuilder();
            if (_leistungIsForBezugsperson)
            {
                invalidGOPs = null;
                return null;
            }

            List<FK4253> Leistungen = new List<FK4253>();
            string erbrachteLeistung = tbFK4253.Text;
            if (!string.IsNullOrWhiteSpace(erbrachteLeistung))
            {
                if (psychoGruppenleistungenRegex.IsMatch(erbrachteLeistung))
                {
                    // psychotherapeutische Gruppenleistungen automatisch übernehmen:
                    foreach (Control cbObj in gbAutoFK425X.Controls)
                    {
                        if (cbObj is CheckBox)
                        {
                            Control tbObj = GetMatchingControlToCheckbox(((CheckBox)cbObj).Name.Replace("cb", "mtb"));
                            Control lblObj = GetMatchingControlToCheckbox(((CheckBox)cbObj).Name.Replace("cb", "lbl"));
                            if (((CheckBox)cbObj).Checked)
                            {
                                FK4253 OneLeistung = new FK4253();
                                OneLeistung.FK4253Value = ((CheckBox)cbObj).Text;
                                if (tbObj != null && lblObj != null)
                                {
                                    string tbText = tbObj.Text;
                                    if (!string.IsNullOrEmpty(tbText))
                                    {
                                        // The count goes into FK4254 here, while the Bezugsperson
                                        // reader writes FK4257.
                                        OneLeistung.FK4254 = Convert.ToInt32(tbText);
                                        Leistungen.Add(OneLeistung);
                                        lblObj.ForeColor = SystemColors.ControlText;
                                    }
                                    else
                                    {
                                        sb.Append("Die Anzahl abgerechneter Leistungen zur Ziffer ");
                                        sb.Append(OneLeistung.FK4253Value);
                                        sb.AppendLine(" wurde nicht angegeben.");
                                        lblObj.ForeColor = Color.Red;
                                    }
                                }
                                else
                                {
                                    sb.Append("Die Anzahl zur Ziffer ");
                                    sb.Append(OneLeistung.FK4253Value);
                                    sb.AppendLine(" kann nicht ermittelt werden.");
                                }
                            }
                            else
                            {
                                if (lblObj != null)
                                {
                                    lblObj.ForeColor = SystemColors.ControlText;
                                }
                            }
                        }
                    }
                }
                else
                {
                    FK4253 OneLeistung = new FK4253();
                    OneLeistung.FK4253Value = erbrachteLeistung;
                    string tbFK4254Text = tbFK4254.Text;
                    if (!string.IsNullOrEmpty(tbFK4254Text))
                    {
                        OneLeistung.FK4254 = Convert.ToInt32(tbFK4254Text);
                        Leistungen.Add(OneLeistung);
                    }
                    else
                    {
                        sb.Append("Die Anzahl abgerechneter Leistungen zur Ziffer ");
                        sb.Append(OneLeistung.FK4253Value);
                        sb.AppendLine(" wurde nicht angegeben.");
                        lblFK4254.ForeColor = Color.Red;
                    }
                }
            }
            else
            {
                invalidGOPs = null;
                return null;
            }
            // With no errors this is an empty string, which ValidateEntries treats the same as
            // null.
            invalidGOPs = sb.ToString();
            return Leistungen;
        }

        /// <summary>
        /// Matches 3550X to 3555X, 3570X and 3571X, ignoring case, so 3552x is accepted too; any
        /// other input is handled as a single code.
        /// </summary>
        readonly Regex psychoGruppenleistungenRegex = new Regex(@"^(355[0-5]|357[01])X$", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        /// <summary>
        /// Leaves the flag false and the existing-entry lists null, so the dialog runs in
        /// insured-person mode with no duplicate checks.
        /// </summary>
        public PsychotherapyAddBewilligteLeistungDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the mode before any text is typed, so the captions match the person type and
        /// tbFK4253_TextChanged later enables cbAddBSuffix only in Bezugsperson mode.
        /// </summary>
        public PsychotherapyAddBewilligteLeistungDialog
                    (bool LeistungIsForBezugsperson, List<FK4253> existingLeistungen53, List<FK4256> existingLeistungen56)
            : this()
        {
            _leistungIsForBezugsperson = LeistungIsForBezugsperson;
            if (_leistungIsForBezugsperson)
            {
                gbMain.Text = "Bewilligte Leistung(en) für die Bezugsperson";
                lblFK4254.Text = "Anzahl abgerechneter Leistungen für die Bezugsperson:";
            }
            else
            {
                gbMain.Text = "Bewilligte Leistung(en) für den Versicherten";
                lblFK4254.Text = "Anzahl abgerechneter Leistungen für den Versicherten:";
            }
            _existingLeistungen53 = existingLeistungen53;
            _existingLeistungen56 = existingLeistungen56;
        }

        /// <summary>
        /// Each qualifying change rebuilds the captions and, through CheckOrUncheckAllLeistungen,
        /// resets every row checkbox to the auto-take setting, discarding manual unchecks.
        /// Disabling keeps the old captions and counts, but the readers use them only when the text
        /// matches the pattern again.
        /// </summary>
        private void tbFK4253_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(tbFK4253.Text) && tbFK4253.Text.Length == 5 && psychoGruppenleistungenRegex.IsMatch(tbFK4253.Text))
            {
                gbAutoFK425X.Enabled = true;
                cbAddBSuffix.Enabled = _leistungIsForBezugsperson;
                Fill425XZifferText();
                CheckOrUncheckAllLeistungen(chkautoGebuehrennummern.Checked);
            }
            else
            {
                gbAutoFK425X.Enabled = false;
            }
        }

        /// <summary>
        /// Example: 3552X with the B suffix active gives captions 35523B to 35529B, otherwise 35523
        /// to 35529; these captions become the codes the readers return. The trailing character is
        /// stripped, so a lowercase x also yields upper-level captions.
        /// </summary>
        private void Fill425XZifferText()
        {
            string base425XText = tbFK4253.Text.Substring(0, tbFK4253.Text.Length - 1);
            string BSuffix = (_leistungIsForBezugsperson && cbAddBSuffix.Checked) ? "B" : string.Empty;
            // Indices 3 to 9 cover the seven cbAuto53_ checkboxes in the group; a name that is not
            // found is skipped.
            for (int i = 3; i < 10; i++)
            {
                Control[] c = gbAutoFK425X.Controls.Find("cbAuto53_" + i.ToString(), false);
                if (c != null && c.Length == 1)
                {
                    c[0].Text = base425XText + i.ToString() + BSuffix;
                }
            }
        }

        /// <summary>
        /// Runs the reader for the current mode and gathers every problem into one message, so all
        /// errors are shown together; returns true only when nothing was collected.
        /// </summary>
        private bool ValidateEntries()
        {
            StringBuilder sb = new StringBuilder();
            string invalidGOPs;
            List<FK4256> Leistungen4256 = null;
            List<FK4253> Leistungen4253 = null;
            if (_leistungIsForBezugsperson)
            {
                Leistungen4256 = Read4256(out invalidGOPs);
            }
            else
            {
                Leistungen4253 = Read4253(out invalidGOPs);
            }
            // Both lists empty and no reader errors means nothing usable was entered, e.g. a blank
            // code or a group code with every row unchecked; when reader errors exist, those are
            // shown instead.
            if ((Leistungen4256 == null || Leistungen4256.Count == 0) &&
                (Leistungen4253 == null || Leistungen4253.Count == 0) &&
                string.IsNullOrEmpty(invalidGOPs))
            {
                sb.Append("Es wurde keine Ziffer angegeben.");
            }
            else
            {
                // New codes are compared with both existing lists, ignoring case and across types,
                // so a code already stored as FK4253 cannot be added as FK4256, and the reverse.
                if (_existingLeistungen53 != null && _existingLeistungen53.Count > 0)
                {// existing are 425x ones
                    if (Leistungen4253 != null)
                    {// check each of the new 425x
                        foreach (FK4253 localLeistung53 in Leistungen4253)
                        {
                            List<FK4253> modifiedLeistungen53 = _existingLeistungen53.FindAll(delegate(FK4253 el)
                            {
                                return (String.Compare(el.FK4253Value, localLeistung53.FK4253Value, true) == 0);
                            });// check if it is already in the existing 425x
                            if (modifiedLeistungen53 != null && modifiedLeistungen53.Count > 0)
                            {
                                sb.Append("Die Ziffer ");
                                sb.Append(localLeistung53.FK4253Value);
                                sb.AppendLine(" wurde bereits vergeben und darf nicht erneut vergeben werden.");
                            }
                        }
                    }
                    else if (Leistungen4256 != null)
                    {// check each of the new 4256
                        foreach (FK4256 localLeistung56 in Leistungen4256)
                        {
                            List<FK4253> modifiedLeistungen56 = _existingLeistungen53.FindAll(delegate(FK4253 el)
                            {
                                return (String.Compare(el.FK4253Value, localLeistung56.FK4256Value, true) == 0);
                            });// check if it is already in the existing 425x; 4256 is not derived from a 425x, but disallow 
                            if (modifiedLeistungen56 != null && modifiedLeistungen56.Count > 0)
                            {
                                sb.Append("Die Ziffer ");
                                sb.Append(localLeistung56.FK4256Value);
                                sb.AppendLine(" wurde bereits vergeben und darf nicht erneut vergeben werden.");
                            }

                        }
                    }
                }
                // Runs independently of the check above, so a code present in both existing lists
                // is reported twice.
                if (_existingLeistungen56 != null && _existingLeistungen56.Count > 0)
                {// existing are 4256 ones
                    if (Leistungen4253 != null)
                    {// check each of the new 425x
                        foreach (FK4253 localLeistung53 in Leistungen4253)
                        {
                            List<FK4256> modifiedLeistungen4256 = _existingLeistungen56.FindAll(delegate(FK4256 el)
                            {
                                return (String.Compare(el.FK4256Value, localLeistung53.FK4253Value, true) == 0);
                            });// check if it is already in the existing 4256; new 425x are not derived from a 4256, but disallow
                            if (modifiedLeistungen4256 != null && modifiedLeistungen4256.Count > 0)
                            {
                                sb.Append("Die Ziffer ");
                                sb.Append(localLeistung53.FK4253Value);
                                sb.AppendLine(" wurde bereits vergeben und darf nicht erneut vergeben werden.");
                            }
                        }
                    }
                    else if (Leistungen4256 != null)
                    {// check each of the new 4256
                        foreach (FK4256 localLeistung56 in Leistungen4256)
                        {
                            List<FK4256> modifiedLeistungen56 = _existingLeistungen56.FindAll(delegate(FK4256 el)
                            {
                                return (String.Compare(el.FK4256Value, localLeistung56.FK4256Value, true) == 0);
                            });// check if it is already in the existing 4256
                            if (modifiedLeistungen56 != null && modifiedLeistungen56.Count > 0)
                            {
                                sb.Append("Die Ziffer ");
                                sb.Append(localLeistung56.FK4256Value);
                                sb.AppendLine(" wurde bereits vergeben und darf nicht erneut vergeben werden.");
                            }
                        }
                    }
                }
            }
            // Reader errors come after any duplicate messages.
            if (!string.IsNullOrEmpty(invalidGOPs))
            {
                sb.Append(invalidGOPs);
            }
            if (sb.Length > 0)
            {
                MessageBox.Show("Bitte korrigieren Sie folgende Eingabefehler:\r" + sb.ToString(), "Abbruch",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Setting DialogResult to None keeps the dialog open after a failed validation, so the
        /// user can correct the input; Enter also arrives here because btnOK is the AcceptButton.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (ValidateEntries())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                DialogResult = DialogResult.None;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Captions are rebuilt only while the group is enabled, since only then does tbFK4253 hold
        /// a group code whose last character can be stripped.
        /// </summary>
        private void cbAddBSuffix_CheckedChanged(object sender, EventArgs e)
        {
            if (gbAutoFK425X.Enabled)
            {
                Fill425XZifferText();
            }
        }

        /// <summary>
        /// The group box is enabled only while a group code is entered, so the rows are touched
        /// only then; the new setting is applied again the next time a group code is typed.
        /// </summary>
        private void chkautoGebuehrennummern_CheckedChanged(object sender, EventArgs e)
        {
            if (gbAutoFK425X.Enabled)
            {
                CheckOrUncheckAllLeistungen(chkautoGebuehrennummern.Checked);
            }
        }

        /// <summary>
        /// Sets every row checkbox to the given state. When checking, it also copies the tbFK4254
        /// count into row count boxes that are still empty and leaves typed counts alone;
        /// unchecking clears no counts.
        /// </summary>
        private void CheckOrUncheckAllLeistungen(bool checkControl)
        {
            foreach (Control ctl in gbAutoFK425X.Controls)
            {
                if (ctl is CheckBox)
                {
                    ((CheckBox)ctl).Checked = checkControl;
                }
                else if (ctl is MaskedTextBox)
                {
                    if (checkControl &&
                        !string.IsNullOrEmpty(tbFK4254.Text) &&
                        string.IsNullOrEmpty(((MaskedTextBox)ctl).Text))
                    {
                        ((MaskedTextBox)ctl).Text = tbFK4254.Text;
                    }
                }
            }
        }
    }
}
