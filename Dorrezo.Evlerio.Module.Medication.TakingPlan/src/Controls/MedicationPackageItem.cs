/*
 * Edits one medication entry of a taking plan: the BMPlanMedicationItem setter loads a
 * MedicationItem into the text and combo boxes, and the getter reads the current inputs back into
 * a new MedicationItem. A package code (_pcn) can be bound to the entry. While it is locked and
 * parses as an integer, reading writes only the PZN and skips agents, trade name and dosage form.
 * FillDataFromPCNDetails fills the fields from catalog PackageData and can lock the trade name
 * box. Double-clicking that box toggles the lock and asks before unbinding. IsValid highlights the
 * agent and trade name boxes and runs on every text change of those boxes; IsEmpty builds on it.
 */
using Dorrezo.Evlerio.Module.Medication.TakingPlan.Utils;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace Dorrezo.Evlerio.Module.Medication.TakingPlan.Controls
{
    /// <summary>
    /// Control to edit the main information of a MedicationItem (prescription)
    /// </summary>
    public partial class MedicationPackageItem : MedBlockControlBase
    {
        /// <summary>
        /// Cached catalog lists. They stay null until a getter loads them or a setter assigns them.
        /// </summary>
        private List<Darreichungsform> darreichungsFormen = null;
        private List<Dosiereinheit> dosierEinheiten = null;
        /// <summary>
        /// Package code as a digit string. It is set either from a loaded item (zero-padded to 8
        /// digits) or unchanged from PackageData.PCN.
        /// </summary>
        private string _pcn;
        /// <summary>
        /// When true and _pcn parses as an int, ReadMedicationItemData stores the PZN instead of
        /// agents, trade name and dosage form.
        /// </summary>
        private bool _isPCNLocked;

        /// <summary>
        /// Constructor
        /// </summary>
        public MedicationPackageItem()
        {
            // Must run first, because it creates the controls the loop below attaches to. Only
            // direct children of tableLayoutPanel1 are hooked, so the two panels are hooked rather
            // than the agent and strength boxes inside them.
            InitializeComponent();
            // catch event of inner controls - somehow our BlockBaseControl does not catch these
            foreach (object ctrl in this.tableLayoutPanel1.Controls)
            {
                ((Control)ctrl).Enter += new EventHandler(ChildControl_Enter);
            }
        }

        private void ChildControl_Enter(object sender, EventArgs e)
        {
            // Re-raises Enter on this control, so code watching this control sees focus entering
            // any of its inner fields.
            this.OnEnter(e);
        }

        /// <summary>
        /// PCN der Zubereitung
        /// </summary>
        public string PCN
        {
            // Pads to 8 digits, e.g. "1234567" becomes "01234567". Codes of 8 or more digits come
            // back unchanged, and null or empty gives null.
            get { return string.IsNullOrEmpty(_pcn) ? null : _pcn.PadLeft(8, '0'); }
        }

        /// <summary>
        /// Dosierungsplan-Struktur direkt auslesen/schreiben
        /// </summary>
        public MedicationItem BMPlanMedicationItem
        {
            get
            {
                // Each get builds a fresh MedicationItem from the current inputs, so changes to
                // the returned object do not reach the control.
                return ReadMedicationItemData();
            }
            set
            {
                // Loading only writes the fields the item's branches reach. For example, with a
                // PZN the agent and trade name boxes keep whatever they held before.
                LoadMedicationItemData(value);
            }
        }

        public List<Darreichungsform> Darreichungsformen
        {
            get
            {
                if (darreichungsFormen == null)
                {
                    // Loaded on first access; later reads return the same list instance.
                    darreichungsFormen = XMLEnumerationUtil.GetDarreichungsformenListe();
                }
                return darreichungsFormen;
            }
            set
            {
                darreichungsFormen = value;
                // Replaces the combo entries with the new list. The value must not be null,
                // because ToArray is called on it.
                cboDF.Items.Clear();
                cboDF.Items.AddRange(darreichungsFormen.ToArray());
            }
        }

        public List<Dosiereinheit> DosierEinheiten
        {
            get
            {
                if (dosierEinheiten == null)
                {
                    dosierEinheiten = XMLEnumerationUtil.GetDosiereinheitenListe();
                }
                return dosierEinheiten;
            }
            set
            {
                dosierEinheiten = value;
                // Same replace-and-refill as Darreichungsformen; the list is then what the combo
                // shows and what LoadMedicationItemData searches.
                cboDE.Items.Clear();
                cboDE.Items.AddRange(dosierEinheiten.ToArray());
            }
        }
        private void LoadMedicationItemData(MedicationItem itemToLoad)
        {
            // A positive PZN is kept only as an 8-digit string, e.g. 1234 becomes "00001234", and
            // binds the entry.
            if (itemToLoad.PZN > 0)
            {
                _pcn = itemToLoad.PZN.ToString("00000000");
                _isPCNLocked = true;
            }
            else
            {
                _isPCNLocked = false;
                // At most three agents are shown; any beyond the third are ignored.
                if (itemToLoad.Wirkstoffe != null && itemToLoad.Wirkstoffe.Count > 0)
                {
                    tbWirkstoff1.Text = itemToLoad.Wirkstoffe[0].Bezeichnung;
                    tbWirkstaerke1.Text = itemToLoad.Wirkstoffe[0].Wirkstaerke;
                    if (itemToLoad.Wirkstoffe.Count > 1)
                    {
                        tbWirkstoff2.Text = itemToLoad.Wirkstoffe[1].Bezeichnung;
                        tbWirkstaerke2.Text = itemToLoad.Wirkstoffe[1].Wirkstaerke;
                    }
                    if (itemToLoad.Wirkstoffe.Count > 2)
                    {
                        tbWirkstoff3.Text = itemToLoad.Wirkstoffe[2].Bezeichnung;
                        tbWirkstaerke3.Text = itemToLoad.Wirkstoffe[2].Wirkstaerke;
                    }
                }

                utbHandelsname.Text = itemToLoad.HandelsName;
            }

            // Darreichungsform
            if (!string.IsNullOrWhiteSpace(itemToLoad.DarreichungsformFreitext))
            {
                // Free text wins over a coded value when both are present.
                cboDF.Text = itemToLoad.DarreichungsformFreitext;
            }
            else if (!string.IsNullOrWhiteSpace(itemToLoad.DarreichungsformCode))
            {
                // Wert codiert aus Liste auswählen
                bool codeSelected = SelectDarreichungsform(itemToLoad.DarreichungsformCode);
                // A code missing from cboDF.Items is shown as plain text instead of a selection.
                if (!codeSelected)
                {
                    cboDF.Text = itemToLoad.DarreichungsformCode;
                }
            }

            // Dosierung
            if (!string.IsNullOrWhiteSpace(itemToLoad.FreitextDosis))
            {
                // With free-text dosage the four time-slot boxes are left untouched.
                tbDosierungFreitext.Text = itemToLoad.FreitextDosis;
            }
            else
            {
                tbDosisMorgens.Text = itemToLoad.MorgenDosis;
                tbDosisMittags.Text = itemToLoad.MittagsDosis;
                tbDosisAbends.Text = itemToLoad.AbendDosis;
                tbDosisNacht.Text = itemToLoad.NachtDosis;
            }

            // Dosiereinheit
            if (!string.IsNullOrWhiteSpace(itemToLoad.DosiereinheitFreitext))
            {
                cboDE.Text = itemToLoad.DosiereinheitFreitext;
            }
            else if (!string.IsNullOrWhiteSpace(itemToLoad.DosiereinheitCodiert))
            {
                // Wert codiert aus Liste auswählen
                Dosiereinheit einheit = DosierEinheiten.Find(de => string.Compare(de.DEKey, itemToLoad.DosiereinheitCodiert, true) == 0);
                // The unit key was matched case-insensitively against DosierEinheiten, which loads
                // the list on first use. An unknown key falls back to showing the raw code as
                // text.
                if (einheit != null)
                {
                    cboDE.SelectedItem = einheit;
                }
                else
                {
                    cboDE.Text = itemToLoad.DosiereinheitCodiert;
                }
            }

            // These three are set unconditionally, so null values in the item are passed on to the
            // boxes as they are.
            bftHinweise.BMPText = itemToLoad.Hinweise;
            bftGrund.BMPText = itemToLoad.BehandlungsGrund;
            ftbGebundeneZusatzzeile.BMPText = itemToLoad.GebundeneZusatzzeile;
        }

        /// <summary>
        /// Übernimmt die Medikamenteninformationen aus der PCN-Information
        /// </summary>
        public void FillDataFromPCNDetails(PackageData pcnDetails, bool lockPCN = true)
        {
            // A null argument leaves the control unchanged.
            if (pcnDetails != null)
            {
                // Shows name and code together, e.g. name "Foo" with PCN "123" gives "Foo [123]".
                this.utbHandelsname.Text = string.Format("{0} [{1}]", pcnDetails.Name, pcnDetails.PCN);
                _pcn = pcnDetails.PCN;
                _isPCNLocked = lockPCN;
                this.utbHandelsname.ReadOnly = lockPCN;
                // Indexes into IL: 0 is the closed padlock, 1 the open key, matching the ReadOnly
                // state set above.
                this.utbHandelsname.Appearance.Image = lockPCN ? 0 : 1;

                if (pcnDetails.Agents != null && pcnDetails.Agents.Count > 0)
                {
                    this.tbWirkstoff1.Text = pcnDetails.Agents[0].Molecule;
                    string unit = pcnDetails.Agents[0].Unit;
                    // Amount is divided by 100 before display, e.g. 250 with unit "mg" gives "2.5
                    // mg". The number is formatted with the current culture, so a German culture
                    // shows "2,5 mg".
                    float f = (float)pcnDetails.Agents[0].Amount / 100f;
                    this.tbWirkstaerke1.Text = $"{f} {unit}";
                    if (pcnDetails.Agents.Count > 1)
                    {
                        this.tbWirkstoff2.Text = pcnDetails.Agents[1].Molecule;
                        string unit2 = pcnDetails.Agents[1].Unit;
                        float ff = (float)pcnDetails.Agents[1].Amount / 100f;
                        this.tbWirkstaerke2.Text = $"{ff} {unit2}";
                    }
                    if (pcnDetails.Agents.Count > 2)
                    {
                        this.tbWirkstoff3.Text = pcnDetails.Agents[2].Molecule;
                        string unit3 = pcnDetails.Agents[2].Unit;
                        float ff = (float)pcnDetails.Agents[2].Amount / 100f;
                        this.tbWirkstaerke3.Text = $"{ff} {unit3}";
                    }
                }

                // The dosage form is filled only when the combo is empty, so a form the user
                // already entered survives. The catalog code is tried first and the form name is
                // the fallback.
                if (string.IsNullOrWhiteSpace(cboDF.Text))
                {
                    string daco = pcnDetails.DaFo;
                    if (!SelectDarreichungsform(daco))
                    {
                        cboDF.Text = pcnDetails.DaFoName;
                    }
                }
            }
        }

        /// <summary>
        /// Compares DFKey case-insensitively and selects the first match. It searches only
        /// cboDF.Items, which the Darreichungsformen setter fills; the getter alone adds nothing to
        /// the combo.
        /// </summary>
        private bool SelectDarreichungsform(string ifaKuerzel)
        {
            foreach (Darreichungsform data in cboDF.Items)
            {
                if (string.Compare(data.DFKey, ifaKuerzel, true) == 0)
                {
                    cboDF.SelectedItem = data;
                    return true;
                }
            }
            return false;
        }

        private MedicationItem ReadMedicationItemData()
        {
            MedicationItem item = new MedicationItem();

            // PZN
            if (string.IsNullOrEmpty(_pcn) == false)
            {
                // An unlocked code is not written, so after unbinding the entry is saved by its
                // fields, not by its PZN.
                if (_isPCNLocked == true)
                {
                    int pzn;
                    // A code that does not parse, or is too large for int, is dropped silently
                    // here.
                    if (int.TryParse(_pcn, out pzn))
                    {
                        item.PZN = pzn;
                    }
                }
            }

            // Without a positive PZN the entry is described by its fields. Example: _pcn
            // "01234567" locked gives PZN 1234567 and skips this block.
            if (item.PZN <= 0)
            {
                if (string.IsNullOrWhiteSpace(tbWirkstoff1.Text) == false)
                {
                    Wirkstoff w = new Wirkstoff();
                    w.Bezeichnung = tbWirkstoff1.Text;
                    w.Wirkstaerke = tbWirkstaerke1.Text;
                    // The list is created on the first named agent, so it stays null when all
                    // names are blank. Blank names are skipped: agents 1 and 3 filled become list
                    // entries 0 and 1. A strength without a name is dropped.
                    if (item.Wirkstoffe == null)
                    {
                        item.Wirkstoffe = new List<Wirkstoff>();
                    }
                    item.Wirkstoffe.Add(w);
                }
                if (string.IsNullOrWhiteSpace(tbWirkstoff2.Text) == false)
                {
                    Wirkstoff w = new Wirkstoff();
                    w.Bezeichnung = tbWirkstoff2.Text;
                    w.Wirkstaerke = tbWirkstaerke2.Text;
                    if (item.Wirkstoffe == null)
                    {
                        item.Wirkstoffe = new List<Wirkstoff>();
                    }
                    item.Wirkstoffe.Add(w);
                }
                if (string.IsNullOrWhiteSpace(tbWirkstoff3.Text) == false)
                {
                    Wirkstoff w = new Wirkstoff();
                    w.Bezeichnung = tbWirkstoff3.Text;
                    w.Wirkstaerke = tbWirkstaerke3.Text;
                    if (item.Wirkstoffe == null)
                    {
                        item.Wirkstoffe = new List<Wirkstoff>();
                    }
                    item.Wirkstoffe.Add(w);
                }

                // The name is stored as typed, including any " [code]" suffix written by
                // FillDataFromPCNDetails.
                if (string.IsNullOrEmpty(utbHandelsname.Text) == false)
                {
                    item.HandelsName = utbHandelsname.Text;
                }
                // A selected list entry takes precedence over typed text and is stored as its key.
                if (cboDF.SelectedItem != null)
                {
                    // Eintrag aus Liste wurde genommen
                    Darreichungsform d = (Darreichungsform)cboDF.SelectedItem;
                    item.DarreichungsformCode = d.DFKey;
                }
                else if (string.IsNullOrWhiteSpace(cboDF.Text) == false)
                {
                    // Freitext wird benutzt
                    item.DarreichungsformFreitext = cboDF.Text;
                }
            }

            // A free-text dosage replaces the four slots; any slot values are ignored when it is
            // set.
            if (string.IsNullOrWhiteSpace(tbDosierungFreitext.Text) == false)
            {
                item.FreitextDosis = tbDosierungFreitext.Text;
            }
            else
            {
                if (string.IsNullOrWhiteSpace(tbDosisMorgens.Text) == false)
                {
                    item.MorgenDosis = tbDosisMorgens.Text;
                }
                if (string.IsNullOrWhiteSpace(tbDosisMittags.Text) == false)
                {
                    item.MittagsDosis = tbDosisMittags.Text;
                }
                if (string.IsNullOrWhiteSpace(tbDosisAbends.Text) == false)
                {
                    item.AbendDosis = tbDosisAbends.Text;
                }
                if (string.IsNullOrWhiteSpace(tbDosisNacht.Text) == false)
                {
                    item.NachtDosis = tbDosisNacht.Text;
                }
            }

            // The dosage unit is read whether or not a PZN is set, and follows the same
            // list-before-text rule as the dosage form.
            if (cboDE.SelectedItem != null)
            {
                // Eintrag aus Liste wurde genommen
                Dosiereinheit d = (Dosiereinheit)cboDE.SelectedItem;
                item.DosiereinheitCodiert = d.DEKey;
            }
            else if (string.IsNullOrWhiteSpace(cboDE.Text) == false)
            {
                // Freitext wird benutzt
                item.DosiereinheitFreitext = cboDE.Text;
            }

            // Emptiness is judged by the box's Text, but the stored value comes from BMPText.
            if (string.IsNullOrWhiteSpace(bftHinweise.Text) == false)
            {
                item.Hinweise = bftHinweise.BMPText;
            }
            if (string.IsNullOrWhiteSpace(bftGrund.Text) == false)
            {
                item.BehandlungsGrund = bftGrund.BMPText;
            }
            if (string.IsNullOrWhiteSpace(ftbGebundeneZusatzzeile.Text) == false)
            {
                item.GebundeneZusatzzeile = ftbGebundeneZusatzzeile.BMPText;
            }

            return item;
        }

        /// <summary>
        /// Unlocking a bound code asks first, and answering No keeps the lock. Unlocking keeps
        /// _pcn, so locking again rebinds the same code. Locking without a code only makes the box
        /// read-only.
        /// </summary>
        private void Lock_UnlockPZNText()
        {
            if (this.utbHandelsname.ReadOnly == true)
            {
                if (string.IsNullOrEmpty(this._pcn) == false)
                {
                    // The Yes answer only clears the lock flag; the ReadOnly state and image
                    // change below.
                    if (MessageBox.Show(SR.TakingPlanView_UnbindPCN_Question, "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        _isPCNLocked = false;
                    }
                    else
                    {
                        return;
                    }
                }

                this.utbHandelsname.ReadOnly = false;
                this.utbHandelsname.Appearance.Image = 1;
            }
            else
            {
                if (string.IsNullOrEmpty(this._pcn) == false)
                {
                    this._isPCNLocked = true;
                }
                this.utbHandelsname.ReadOnly = true;
                this.utbHandelsname.Appearance.Image = 0;
            }
        }

        /// <summary>
        /// The entry is valid when at least one agent name, the trade name or a package code is
        /// present. Any call that does not mark fields resets them to the window colour, so
        /// IsValid(false) also clears earlier highlighting.
        /// </summary>
        public override bool IsValid(bool visualizeInvalidMandatoryFields)
        {
            // Uses IsNullOrEmpty, so whitespace-only text counts as filled here, although
            // ReadMedicationItemData ignores it.
            bool mandatoryFieldsEmpty = string.IsNullOrEmpty(tbWirkstoff1.Text) && 
                                        string.IsNullOrEmpty(tbWirkstoff2.Text) && 
                                        string.IsNullOrEmpty(tbWirkstoff3.Text) && 
                                        string.IsNullOrEmpty(utbHandelsname.Text) && 
                                        string.IsNullOrEmpty(this._pcn);

            if (mandatoryFieldsEmpty && visualizeInvalidMandatoryFields)
            {
                tbWirkstoff1.BackColor = Color.Red;
                tbWirkstoff2.BackColor = Color.Red;
                tbWirkstoff3.BackColor = Color.Red;
                utbHandelsname.BackColor = Color.Red;
            }
            else
            {
                tbWirkstoff1.BackColor = SystemColors.Window;
                tbWirkstoff2.BackColor = SystemColors.Window;
                tbWirkstoff3.BackColor = SystemColors.Window;
                utbHandelsname.BackColor = SystemColors.Window;
            }

            return mandatoryFieldsEmpty == false;
        }

        /// <summary>
        /// returns if all fields are empty
        /// </summary>
        public override bool IsEmpty()
        {
            // Empty means not valid and every strength, dosage and note box empty. The two combo
            // boxes are not checked. Calling this also resets any red highlighting through
            // IsValid(false).
            return this.IsValid(false) == false && 
                   string.IsNullOrEmpty(tbWirkstaerke1.Text) &&
                   string.IsNullOrEmpty(tbWirkstaerke2.Text) &&
                   string.IsNullOrEmpty(tbWirkstaerke3.Text) &&

                   string.IsNullOrEmpty(tbDosisMorgens.Text) &&
                   string.IsNullOrEmpty(tbDosisMittags.Text) &&
                   string.IsNullOrEmpty(tbDosisAbends.Text) &&
                   string.IsNullOrEmpty(tbDosisNacht.Text) &&
                   string.IsNullOrEmpty(tbDosierungFreitext.Text) &&

                   string.IsNullOrEmpty(bftHinweise.Text) &&
                   string.IsNullOrEmpty(bftGrund.Text) && 
                   string.IsNullOrEmpty(ftbGebundeneZusatzzeile.Text);
        }

        #region Events

        private void utbHandelsname_DoubleClick(object sender, EventArgs e)
        {
            Lock_UnlockPZNText();
        }
        private void mandatoryTextboxes_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change of the agent or trade name boxes, so the red marking disappears
            // as soon as any one of them is filled.
            this.IsValid(true);
        }

        /// <summary>
        /// Gibt zurück, ob das Control fokussiert ist oder eines seiner Childs
        /// </summary>
        public override bool HasFocus
        {
            get
            {
                // Also true when focus sits in a direct child of contentPanel or in any control
                // nested inside it.
                bool res = base.HasFocus;
                if (res == false)
                {
                    // A direct child of contentPanel counts when it or any control nested in it,
                    // such as a text box in tableLayoutPanel1, has focus.
                    foreach (object c in this.contentPanel.Controls)
                    {
                        if (((Control)c).ContainsFocus == true)
                        {
                            res = true;
                            break;
                        }
                    }
                }
                return res;
            }
        }

        /// <summary>
        /// The three BMP free-text boxes each pass every text change to the same
        /// InputHelper.CheckForTilde check.
        /// </summary>
        private void bftHinweise_TextChanged(object sender, EventArgs e)
        {
            InputHelper.CheckForTilde(bftHinweise);
        }

        private void bftGrund_TextChanged(object sender, EventArgs e)
        {
            InputHelper.CheckForTilde(bftGrund);
        }

        private void ftbGebundeneZusatzzeile_TextChanged(object sender, EventArgs e)
        {
            InputHelper.CheckForTilde(ftbGebundeneZusatzzeile);
        }
        #endregion

    }
}
