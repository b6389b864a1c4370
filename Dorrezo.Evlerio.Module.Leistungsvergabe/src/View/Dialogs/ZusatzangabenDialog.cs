/*
 * Lets the user view, enter and check additional data items for each Leistung supplied by an
 * IZusatzInfo. Each Leistung is one entry in cb5001. Input controls and labels are tied to a
 * GnrZusatzangabe code taken from the last four characters of their names. A single
 * LeistungsZusatzManager holds the items of the Leistung being shown: DisplayZusatz copies them
 * into the controls, and SaveZusatz copies control contents back. Switching Leistung and pressing
 * OK both save the UI, then run the required-item, verifier, quantity-pair and time-of-day checks;
 * a failure keeps or restores the selection and marks the affected labels red. Callers must use
 * the internal ShowDialog overload, which sets the context and the required-code list before
 * InitDialog fills the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    using Dorrezo.Evlerio.Beo.Leistungsvergabe.FormatVerifier;
    /// <summary>
    /// Builds on DialogBase, which supplies ContentPanel, OkButtonEnabled, OnOkButtonClick and the
    /// accept button that the code below relies on.
    /// </summary>
    public class ZusatzangabenDialog : DialogBase
    {
        /// <summary>
        /// Holds the items of the Leistung currently shown (its ManagedLeistung); every display,
        /// save, verify and delete step in this dialog goes through this one instance.
        /// </summary>
        private readonly LeistungsZusatzManager _ZusatzManager = new LeistungsZusatzManager();
        /// <summary>
        /// Colour for labels of failing items; ResetError restores the dialog's own ForeColor
        /// instead.
        /// </summary>
        private readonly Color _ErrorColor = Color.Red;
        /// <summary>
        /// Source of the Leistung list and of catalog info per FK5001; assigned in InitDialog, so
        /// nothing may use it before ShowDialog runs.
        /// </summary>
        private Dorrezo.Evlerio.Module.Leistungsvergabe.Model.IZusatzInfo _ZusatzInfo;
        /// <summary>
        /// Supplies the current Schein and patient; set in ShowDialog before InitDialog reads it.
        /// </summary>
        private Dorrezo.Evlerio.Module.Leistungsvergabe.Model.LeistungContext _Context;

        /// <summary>
        /// Extra codes that must be filled for the shown Leistung, on top of the catalog's Pflicht
        /// list. The Register...IfNecessary methods add to it and remove from it; entries stay when
        /// another Leistung is selected unless one of those methods removes them.
        /// </summary>
        private List<GnrZusatzangabe> _RequiredZusaetze;
        /// <summary>
        /// Leistungen with day separation that CheckUmU looks up; CheckUmuIsValid sorts this list
        /// in place on every call.
        /// </summary>
        private List<Leistung> _TTLeistungen;
        /// <summary>
        /// Time text stored for mtb5006 when the current Leistung was displayed, or null if it had
        /// none; CheckUmuIsValid uses it so that an existing time cannot simply be erased.
        /// </summary>
        private string _PriorUmuValue;

        /// <summary>
        /// Maps codes to input controls; RegisterCtrls fills it from control names, and InitDialog
        /// adds codes that share lv5011, lv5050 or dgv5035. Several codes can point to the same
        /// control.
        /// </summary>
        private Dictionary<GnrZusatzangabe, Control> _InputControls = new Dictionary<GnrZusatzangabe, Control>();
        /// <summary>
        /// Maps codes to labels for error marking; SetError and ResetError index it directly, so a
        /// code without an entry raises KeyNotFoundException.
        /// </summary>
        private Dictionary<GnrZusatzangabe, Control> _ZusatzLabels = new Dictionary<GnrZusatzangabe, Control>();
        /// <summary>
        /// Input control last marked by SetError, focused by FocusOnError; ResetError clears it
        /// only when it resets that same control.
        /// </summary>
        private Control _ErrorControl = null;
        /// <summary>
        /// Shows verifier hints on the marked labels or group boxes; an empty string clears a hint.
        /// </summary>
        private ToolTip _ToolTips = new ToolTip();
        /// <summary>
        /// Leistungen that OnOkButtonClick removed from cb5001 while jumping to a failing entry;
        /// stays null until the first removal and is exposed through SavedLeistungen.
        /// </summary>
        private List<Leistung> _SavedLeistungen;
        public List<Leistung> SavedLeistungen
        {
            get { return _SavedLeistungen; }
        }
        private System.Windows.Forms.ComboBox cb5001;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb5038;
        private System.Windows.Forms.TextBox tb5002;
        private System.Windows.Forms.TextBox tb5016;
        private System.Windows.Forms.TextBox tb5017;
        private System.Windows.Forms.TextBox tb5015;
        private System.Windows.Forms.Label lb5017;
        private System.Windows.Forms.Label lb5016;
        private System.Windows.Forms.TextBox tb5009;
        private System.Windows.Forms.Label lb5002;
        private System.Windows.Forms.Label lb5038;
        private System.Windows.Forms.Label lb5006;
        private System.Windows.Forms.Label lb5015;
        private System.Windows.Forms.Label lb5009;
        private System.Windows.Forms.MaskedTextBox mtb5006;
        private System.Windows.Forms.Label lb5025;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dtp5025;
        private System.Windows.Forms.Label lb5034;
        private System.Windows.Forms.Label lb5026;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dtp5034;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dtp5026;
        private System.Windows.Forms.Label lb5013;
        private System.Windows.Forms.Label lb5021;
        private System.Windows.Forms.Label lb5023;
        private System.Windows.Forms.Label lb5008;
        private System.Windows.Forms.TextBox tb5013;
        private System.Windows.Forms.TextBox tb5021;
        private System.Windows.Forms.TextBox tb5023;
        private System.Windows.Forms.TextBox tb5008;
        private System.Windows.Forms.Label lb5018;
        private System.Windows.Forms.Label lb5020;
        private System.Windows.Forms.Label lb5024;
        private System.Windows.Forms.ComboBox cb5018;
        private System.Windows.Forms.ComboBox cb5020;
        private System.Windows.Forms.ComboBox cb5024;
        private System.Windows.Forms.TextBox tb5019;
        private System.Windows.Forms.Label lb5019;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox tb5037;
        private System.Windows.Forms.TextBox tb5036;
        private System.Windows.Forms.Label lb5037;
        private System.Windows.Forms.Label lb5035;
        private System.Windows.Forms.Label lb5036;
        private System.Windows.Forms.Button btSearchOps;
        private System.Windows.Forms.ListView lv5011;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label lb5011;
        private System.Windows.Forms.Button _AddButton;
        private System.Windows.Forms.Button _RemoveButton;
        private System.Windows.Forms.Button _RemoveOpsButton;
        private System.Windows.Forms.DataGridView dgv5035;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColOpsKey;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColSite;
        private System.Windows.Forms.TextBox tb5040;
        private System.Windows.Forms.Label lb5040;
        private System.Windows.Forms.Label lb5042;
        private System.Windows.Forms.TextBox tb5042;
        private System.Windows.Forms.ComboBox cb5043;
        private System.Windows.Forms.Label lb5044;
        private System.Windows.Forms.TextBox tb5044;
        private System.Windows.Forms.Label lb5055;
        private System.Windows.Forms.TextBox tb5055;
        private System.Windows.Forms.GroupBox groupBoxOmim;
        private System.Windows.Forms.Button _editOMIMButton;
        private System.Windows.Forms.TextBox tb5073;
        private System.Windows.Forms.Label lb5073;
        private System.Windows.Forms.TextBox tb5072;
        private System.Windows.Forms.Label lb5072;
        private System.Windows.Forms.TextBox tb5071;
        private System.Windows.Forms.Label lb5071;
        private System.Windows.Forms.TextBox tb5070;
        private System.Windows.Forms.Label lb5070;
        private System.Windows.Forms.GroupBox groupBoxOmimMulti;
        private System.Windows.Forms.Button _btnEditOMIMMulti;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TextBox tb5003;
        private System.Windows.Forms.Label lb5003;
        private System.Windows.Forms.TextBox tb5010;
        private System.Windows.Forms.Label lb5010;
        private System.Windows.Forms.Label lb4214;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dtp4214;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button pbDoctorSearch;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button btnRemoveImplantatRegValues;
        private System.Windows.Forms.Button btnAddImplantatRegValues;
        private System.Windows.Forms.Label lb5050;
        private System.Windows.Forms.ListView lv5050;
        private System.Windows.Forms.ColumnHeader colMeldeID;
        private System.Windows.Forms.ColumnHeader colHashString;
        private System.Windows.Forms.ColumnHeader colHashValue;
        private System.Windows.Forms.DataGridView dgvOMIMMulti;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGenName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisease;
        private System.Windows.Forms.GroupBox groupBoxHGNCMulti;
        private System.Windows.Forms.Button _btnEditHGNCMulti;
        private System.Windows.Forms.DataGridView dgvHGNCMulti;
        private System.Windows.Forms.GroupBox groupBoxHGNC;
        private System.Windows.Forms.Button _editHGNCButton;
        private System.Windows.Forms.TextBox tb5079;
        private System.Windows.Forms.Label lb5079;
        private System.Windows.Forms.TextBox tb5078;
        private System.Windows.Forms.Label lb5078;
        private System.Windows.Forms.TextBox tb5077;
        private System.Windows.Forms.Label lb5077;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Requires DialogBase to have set AcceptButton to a Button, because the cast and the Text
        /// assignment would fail on anything else.
        /// </summary>
        public ZusatzangabenDialog()
        {
            InitializeComponent();

            this.pbDoctorSearch.Image = SR.SearchDoctor_Small.ToBitmap();
            ((Button)this.AcceptButton).Text = SR.ButtonSave;
        }

        /// <summary>
        /// Runs when the user commits a new Leistung, and is also called directly from InitDialog
        /// and OnOkButtonClick. The previous Leistung's UI is saved and checked first; any failure
        /// puts cb5001 back on the item kept in cb5001.Tag and leaves the old data shown. Only
        /// after passing does the manager switch, so the checks always apply to the data that is on
        /// screen.
        /// </summary>
        private void Fk5001ComboBoxSelectionChangeCommitted(object sender, System.EventArgs e)
        {
            Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung selectedLeistung = ((TextObjectPair<Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung>)cb5001.SelectedItem).Tag;

            // ManagedLeistung is null only on the first call from InitDialog, when there is no
            // earlier input to check.
            if (_ZusatzManager.ManagedLeistung != null)
            {
                SaveCurrentUIItems();

                if (!CheckPflichtZusatzItems())
                {
                    MessageDialog.ShowError(this, SR.ZusatzLannetorMissingPflichtZusatz);
                    // cb5001.Tag always holds the last item that passed; restoring it undoes the
                    // user's pick without loading anything.
                    cb5001.SelectedItem = cb5001.Tag;
                    return;
                }

                if (!_ZusatzManager.VerifyZusatzItems())
                {
                    MarkVerifyErrors();
                    MessageDialog.ShowError(this, SR.ZusatzLannetorVerifyFailed);
                    cb5001.SelectedItem = cb5001.Tag;
                    return;
                }
                if (!CheckMengenangabe() || !CheckUmU())
                {
                    MessageDialog.ShowError(this, SR.ZusatzLannetorVerifyFailed);
                    cb5001.SelectedItem = cb5001.Tag;
                    return;
                }
            }

            // The manager and its catalog info must be switched before the Register calls and
            // DisplayZusatz, since both read the manager's items for the new Leistung.
            _ZusatzManager.ManagedLeistung = selectedLeistung;
            _ZusatzManager.CatalogInfo = _ZusatzInfo.GetGnrInfo(selectedLeistung.FK5001);
            cb5001.Tag = cb5001.SelectedItem;
            // The required-code list is adjusted before display and validation so that the red
            // marks reflect the new Leistung's requirements.
            this.RegisterHGNCIfNecessary(selectedLeistung);
            this.RegisterCovidImpfzifferIfNecessary(selectedLeistung);
            RegisterIVDLeistungIfNecessary(selectedLeistung);
            // Each registered control is cleared and refilled from the manager, and each label
            // loses its error mark.
            IterateControls(DisplayZusatz);
            // A null sender skips the save step, so only the checks run and mark labels.
            ValidateInput(null);
        }

        /// <summary>
        /// Sets the HGNC requirements and layout for a Leistung. Flags without HGNCG or HGNCP
        /// remove the matching code, and MultiHGNC swaps the text boxes for the grid. For flags
        /// HGNCG|MultiHGNC, for example, HGNCGensymbol becomes required, ArtDerErkrankung is
        /// removed, the multi box shows and the height becomes 750.
        /// </summary>
        private void RegisterHGNCIfNecessary(Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung newLeistung)
        {
            HGNCRequirements reqFlags = HGNCHelper.GetHGNCFlags(newLeistung);

            // Both OMIM boxes are hidden and the single HGNC box is shown for every Leistung,
            // including those without HGNC flags.
            this.groupBoxOmim.Visible = false;
            this.groupBoxOmimMulti.Visible = false;
            this.groupBoxHGNC.Visible = true;
            this.groupBoxHGNCMulti.Visible = false;
            // Starts from the smaller layout; only the multi grid enlarges the dialog further
            // down.
            this.Height = 635;

            // List.Remove does nothing when the code is absent, so the unconditional removes are
            // harmless here.
            if (reqFlags == HGNCRequirements.NoHGNC)
            {
                this._RequiredZusaetze.Remove(GnrZusatzangabe.HGNCGensymbol);
                this._RequiredZusaetze.Remove(GnrZusatzangabe.ArtDerErkrankung);
                return;
            }

            // Gensymbol
            if (reqFlags.HasFlag(HGNCRequirements.HGNCG))
            {
                // The Contains check keeps the list free of duplicates;
                // CheckRequiredZusaetze(manager) compares its count with the stored item count.
                if (!this._RequiredZusaetze.Contains(GnrZusatzangabe.HGNCGensymbol))
                {
                    this._RequiredZusaetze.Add(GnrZusatzangabe.HGNCGensymbol);
                }
            }
            else
            {
                if (this._RequiredZusaetze.Contains(GnrZusatzangabe.HGNCGensymbol))
                {
                    this._RequiredZusaetze.Remove(GnrZusatzangabe.HGNCGensymbol);
                }
            }
            // Anlass Mitteilung
            if (reqFlags.HasFlag(HGNCRequirements.HGNCP))
            {
                if (!this._RequiredZusaetze.Contains(GnrZusatzangabe.ArtDerErkrankung))
                {
                    this._RequiredZusaetze.Add(GnrZusatzangabe.ArtDerErkrankung);
                }
            }
            else
            {
                if (this._RequiredZusaetze.Contains(GnrZusatzangabe.ArtDerErkrankung))
                {
                    this._RequiredZusaetze.Remove(GnrZusatzangabe.ArtDerErkrankung);
                }
            }

            // The multi grid replaces the single box, and the taller dialog makes room for it.
            if (reqFlags.HasFlag(HGNCRequirements.MultiHGNC))
            {
                this.groupBoxHGNC.Visible = false;
                this.groupBoxHGNCMulti.Visible = true;
                this.Height = 750;
            }
        }

        /// <summary>
        /// Makes BehandlungstagIVD required only for an IVD Leistung on an Ueberweisung whose
        /// FK4239 is one of the three listed subgroups, and only while the Leistung has no
        /// non-empty IVD item. The code is never removed here.
        /// </summary>
        private void RegisterIVDLeistungIfNecessary(Leistung currentLeistung)
        {
            Schein currentSchein = _Context.GetCurrentSelectedSchein();
            // A null Schein fails the type test, so no requirement is added.
            if(currentSchein is Ueberweisung)
            {
                if(((Ueberweisung)currentSchein).FK4239 == ScheinUntergruppe.Auftragsleistungen ||
                    ((Ueberweisung)currentSchein).FK4239 == ScheinUntergruppe.UeberweisungsAbrechnungsScheinLabor  ||
                    ((Ueberweisung)currentSchein).FK4239 == ScheinUntergruppe.AnforderungsscheinLaboruntersuchungLaborgemeinschaft)
                {
                    // The direct cast expects GetGnrInfo to return a CatalogGnrInfo and throws
                    // InvalidCastException otherwise.
                    if (((CatalogGnrInfo)_ZusatzInfo.GetGnrInfo(currentLeistung.FK5001)).IsIVD)
                    {
                        LeistungsZusatz zusatzIVD = currentLeistung.Zusatzangaben.Find(zusatz => zusatz.Zusatzangabe == GnrZusatzangabe.BehandlungstagIVD);

                        // A stored but empty text counts the same as no item.
                        if (zusatzIVD == null || String.IsNullOrEmpty(zusatzIVD.Zusatztext))
                        {
                            if (!_RequiredZusaetze.Contains(GnrZusatzangabe.BehandlungstagIVD))
                            {
                                _RequiredZusaetze.Add(GnrZusatzangabe.BehandlungstagIVD);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes Chargennummer required for Leistungen that SpecialGNRHelper reports as Covid
        /// vaccinations, as long as no non-empty Chargennummer item is stored.
        /// </summary>
        private void RegisterCovidImpfzifferIfNecessary(Leistung currentLeistung)
        {
            // Only an explicit true counts; a null result is treated like false.
            bool? validation = SpecialGNRHelper.IsCovidImpfziffer(currentLeistung.FK5001);
            if(validation.HasValue && validation.Value)
            {
                // The item is looked up in the Leistung's own Zusatzangaben, not in the dialog's
                // controls.
                LeistungsZusatz impfCharge = currentLeistung.Zusatzangaben.Find(zusatz => zusatz.Zusatzangabe == GnrZusatzangabe.Chargennummer);
                if(impfCharge == null || String.IsNullOrEmpty(impfCharge.Zusatztext))
                {
                    if(!_RequiredZusaetze.Contains(GnrZusatzangabe.Chargennummer))
                    {
                        _RequiredZusaetze.Add(GnrZusatzangabe.Chargennummer);
                    }
                }
            }
        }

        /// <summary>
        /// OMIM counterpart of RegisterHGNCIfNecessary, using flags that depend on FK5001 and the
        /// Leistung date. It shows the single OMIM box at height 635 and switches to the multi grid
        /// at 750 for MultiOMIM.
        /// </summary>
        private void RegisterOmimIfNecessary(Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung newLeistung)
        {
            OMIMRequirements reqFlags = OMIMHelper.GetOMIMFlags(newLeistung.FK5001, newLeistung.Date);
            this.groupBoxOmim.Visible = true;
            this.groupBoxOmimMulti.Visible = false;
            this.Height = 635;
            // With no OMIM flags the method returns before the remove branches, so OMIM codes
            // added for an earlier Leistung stay in the required list.
            if (reqFlags == OMIMRequirements.NoOMIM)
            {
                return;
            }

            // 1. Omim G
            if (reqFlags.HasFlag(OMIMRequirements.OMIMG))
            {
                if (!this._RequiredZusaetze.Contains(GnrZusatzangabe.OMIMGCode))
                {
                    this._RequiredZusaetze.Add(GnrZusatzangabe.OMIMGCode);
                }
            }
            else
            {
                if (this._RequiredZusaetze.Contains(GnrZusatzangabe.OMIMGCode))
                {
                    this._RequiredZusaetze.Remove(GnrZusatzangabe.OMIMGCode);
                }
            }

            //2. Omim P
            if (reqFlags.HasFlag(OMIMRequirements.OMIMP))
            {
                if (!this._RequiredZusaetze.Contains(GnrZusatzangabe.OMIMPCode))
                {
                    this._RequiredZusaetze.Add(GnrZusatzangabe.OMIMPCode);
                }
            }
            else
            {
                if (this._RequiredZusaetze.Contains(GnrZusatzangabe.OMIMPCode))
                {
                    this._RequiredZusaetze.Remove(GnrZusatzangabe.OMIMPCode);
                }
            }

            // MultiOMIM hides the single OMIM box in favour of the grid; SetError and ResetError
            // use that hidden state to redirect marks to the grid.
            if (reqFlags.HasFlag(OMIMRequirements.MultiOMIM))
            {
                this.groupBoxOmim.Visible = false;
                this.groupBoxOmimMulti.Visible = true;
                this.Height = 750;
            }
        }

        /// <summary>
        /// Checks every Leistung in cb5001 with a separate manager and stops at the first failure,
        /// recording the item and a variant number. It then either switches to that Leistung or
        /// shows the matching message and focuses the error. Variants are 1 for missing Pflicht
        /// items, 2 for verifier errors, 3 for the quantity pair, 4 for the time of day and 5 for
        /// the Melde-ID count.
        /// </summary>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            SaveCurrentUIItems();
            // A separate manager is used so that the loop does not touch _ZusatzManager, which
            // still has to match the shown Leistung.
            LeistungsZusatzManager checkedZusatzManager = new LeistungsZusatzManager();
            object failLeistungKey = null;
            int validationVariant = 0;

            foreach (object leistungItem in this.cb5001.Items)
            {
                // Each entry's stored Zusatzangaben are checked, not the controls; the shown
                // Leistung's items come from SaveCurrentUIItems just above.
                Leistung currentLeistung = ((TextObjectPair<Leistung>)leistungItem).Tag;
                checkedZusatzManager.ManagedLeistung = currentLeistung;
                checkedZusatzManager.CatalogInfo = _ZusatzInfo.GetGnrInfo(currentLeistung.FK5001);

                // Pflichtzusatzangaben
                if (!CheckPflichtZusatzItems(checkedZusatzManager))
                {
                    // The failing entry is kept as the combo item itself so that it can be
                    // compared with and assigned to SelectedItem.
                    failLeistungKey = leistungItem;
                    validationVariant = 1;
                    break;
                }

                // Verifyzusatzangaben
                if (!checkedZusatzManager.VerifyZusatzItems())
                {
                    failLeistungKey = leistungItem;
                    validationVariant = 2;
                    break;
                }

                // Multiplikator / Mengenangaben für Nephrologie (+ für Online IR-Daten)
                if (!CheckMengenangabe())
                {
                    // CheckMengenangabe and CheckUmU read the controls and the selected Leistung,
                    // so their failure is always charged to the shown entry, whichever loop item
                    // is being checked.
                    failLeistungKey = this.cb5001.SelectedItem;
                    // SetError has just stored the input control of the failing code; for MeldeID
                    // that is lv5050, which selects the count message instead of the pair message.
                    if (((Control)_ErrorControl).Name == "lv5050")
                    {
                        validationVariant = 5;
                    }
                    else
                    {
                        validationVariant = 3;
                    }
                    break;
                }
                else if (!CheckUmU())
                {
                    // The else keeps the time check from running when the quantity check has
                    // already failed.
                    failLeistungKey = this.cb5001.SelectedItem;
                    validationVariant = 4;
                    break;
                }
            }

            // Setting Cancel keeps the dialog open whenever any Leistung failed.
            if (failLeistungKey != null)
            {
                e.Cancel = true;
                // This is a reference comparison of combo items; a different item means the
                // failure lies on a Leistung that is not shown.
                if (this.cb5001.SelectedItem != failLeistungKey)
                {
                    // With a single entry nothing is removed, so the combo never becomes empty.
                    if (this.cb5001.Items.Count > 1)
                    {
                        if (this.SavedLeistungen == null)
                        {
                            _SavedLeistungen = new List<Leistung>();
                        }
                        // The shown Leistung is moved out of the combo into SavedLeistungen before
                        // the dialog jumps to the failing one.
                        this.SavedLeistungen.Add(((TextObjectPair<Leistung>)this.cb5001.SelectedItem).Tag);
                        this.cb5001.Items.Remove(this.cb5001.SelectedItem);
                    }

                    this.cb5001.SelectedItem = failLeistungKey;
                    // Calling the handler directly runs its save-and-check path for the current
                    // manager Leistung before loading the failing entry into the controls.
                    Fk5001ComboBoxSelectionChangeCommitted(this, new System.EventArgs());
                }
                else
                {
                    // The loop's checks on the separate manager mark nothing, so the UI checks run
                    // again here to colour the labels before the message appears.
                    if (validationVariant == 1)
                    {
                        this.CheckPflichtZusatzItems();
                        this._ZusatzManager.VerifyZusatzItems();
                        this.MarkVerifyErrors();
                        MessageDialog.ShowError(this, SR.ZusatzLannetorMissingPflichtZusatz);
                    }

                    if (validationVariant == 2)
                    {
                        this._ZusatzManager.VerifyZusatzItems();
                        this.MarkVerifyErrors();
                        MessageDialog.ShowError(this, SR.ZusatzLannetorVerifyFailed);
                    }

                    if (validationVariant == 3)
                    {
                        MessageDialog.ShowError(this, SR.ZusatzMengenangabePairMissing);
                    }

                    if (validationVariant == 4)
                    {
                        MessageDialog.ShowError(this, SR.ZusatzLannetorVerifyFailed);
                    }

                    if (validationVariant == 5)
                    {
                        MessageDialog.ShowError(this, SR.MeldeIDAnzahlUngleichMupli);
                    }
                    // Focus goes to the control recorded by the last SetError, if one was marked.
                    this.FocusOnError();
                }
            }
            // The base handler runs in both outcomes, with e carrying the cancel flag set above.
            base.OnOkButtonClick(e);
        }

        /// <summary>
        /// Entry point for callers. Context and tagtrennungsLeistungen must be stored, and the
        /// required list created, before InitDialog runs, because InitDialog triggers the selection
        /// handler, which reads all three.
        /// </summary>
        internal DialogResult ShowDialog(IWin32Window owner, IZusatzInfo zusatzInfo,
            LeistungContext context, List<Leistung> tagtrennungsLeistungen)
        {
            _Context = context;
            _TTLeistungen = tagtrennungsLeistungen;

            // Each call starts with an empty required list, so requirements never carry over from
            // an earlier showing.
            RegisterRequiredZusaetze();
            InitDialog(zusatzInfo);
            return base.ShowDialog(owner);
        }

        /// <summary>
        /// Shared Validating handler for most inputs and for the dialog itself. The dialog's own
        /// name does not end in a four-digit code, so it maps to code 0 and only the checks run for
        /// it.
        /// </summary>
        private void ZusatzangabenDialogValidating(object sender, CancelEventArgs e)
        {
            this.ValidateInput(sender as Control);
        }

        /// <summary>
        /// Appends a Sachkosten row through SachkostenDialog and then revalidates lv5011, so its
        /// items are deleted and saved again from all rows.
        /// </summary>
        private void AddButtonClick(object sender, EventArgs e)
        {
            // The flag is true when the selected Leistung has no ASVNr; manufacturer, article and
            // invoice number are then left empty in the new row.
            bool isAsvAngabe = string.IsNullOrEmpty(((TextObjectPair<Leistung>)cb5001.SelectedItem).Tag.ASVNr);
            // The Schein's FK4101 is turned into a Quarter; the dialog gets a second flag telling
            // whether that quarter lies before the first quarter of 2020.
            var quarter = new Quarter(_Context.GetCurrentSelectedSchein().FK4101.ToString());
            SachkostenDialog lannetor = new SachkostenDialog(isAsvAngabe, quarter < new Quarter(QuarterIndex.First, 2020));
            if (lannetor.ShowDialog() == DialogResult.OK)
            {
                string herstellername = string.Empty;
                string artikelnummer = string.Empty;
                string rechnungsNummer = string.Empty;

                if (!isAsvAngabe)
                {
                    herstellername = lannetor.HerstellerName;
                    artikelnummer = lannetor.ArtikelNummer;
                    rechnungsNummer = lannetor.RechnungsNummer;
                }

                // Rows always get five subitems, which SaveZusatz and the double-click editor
                // index directly.
                ListViewItem item = new ListViewItem(new string[]{lannetor.Bezeichner, lannetor.Kosten, herstellername, artikelnummer, rechnungsNummer});
                this.lv5011.Items.Add(item);
                ZusatzangabenDialogValidating(lv5011, new CancelEventArgs());
            }
            // The editor is disposed whether or not it was confirmed.
            lannetor.Dispose();
        }

        /// <summary>
        /// MultiSelect is off on lv5011, so at most one row is selected and removed.
        /// </summary>
        private void RemoveButtonClick(object sender, EventArgs e)
        {
            if (this.lv5011.SelectedItems.Count > 0)
            {
                // After the removal the remaining rows are saved again through validation, which
                // deletes the old items first.
                this.lv5011.Items.Remove(this.lv5011.SelectedItems[0]);
                ZusatzangabenDialogValidating(lv5011, new CancelEventArgs());
            }
        }

        /// <summary>
        /// The remove button is enabled only while a row is selected; without a selection focus
        /// goes back to the list.
        /// </summary>
        private void Fk5011ListViewSelectedIndexChanged(object sender, EventArgs e)
        {
            this._RemoveButton.Enabled = this.lv5011.SelectedItems.Count > 0;
            if (!this._RemoveButton.Enabled)
            {
                this.lv5011.Focus();
            }
        }

        /// <summary>
        /// Edits the selected row in place with SachkostenDialog, which is prefilled from all five
        /// subitems.
        /// </summary>
        private void Fk5011ListViewDoubleClick(object sender, EventArgs e)
        {
            if (this.lv5011.SelectedItems.Count > 0)
            {
                bool IsAsvAngabe = string.IsNullOrEmpty(((TextObjectPair<Leistung>)cb5001.SelectedItem).Tag.ASVNr);
                var item = lv5011.SelectedItems[0];
                // Unlike AddButtonClick, no quarter flag is passed to the editor here.
                SachkostenDialog sachkostenDialog = new SachkostenDialog(IsAsvAngabe);
                if (sachkostenDialog.ShowDialog(item.SubItems[0].Text, item.SubItems[1].Text,
                    item.SubItems[2].Text, item.SubItems[3].Text, item.SubItems[4].Text) == DialogResult.OK)
                {
                    string herstellername = string.Empty;
                    string artikelnummer = string.Empty;

                    if (!IsAsvAngabe)
                    {
                        herstellername = sachkostenDialog.HerstellerName;
                        artikelnummer = sachkostenDialog.ArtikelNummer;
                    }

                    // Only the first four subitems are written back; the invoice number in the
                    // fifth keeps its old text.
                    item.SubItems[0].Text = sachkostenDialog.Bezeichner;
                    item.SubItems[1].Text = sachkostenDialog.Kosten;
                    item.SubItems[2].Text = herstellername;
                    item.SubItems[3].Text = artikelnummer;
                    ZusatzangabenDialogValidating(sender, new CancelEventArgs());
                }
                sachkostenDialog.Dispose();
            }
        }

        /// <summary>
        /// Opens the OPS search with the grid's current keys and the catalog's BegruendungOps list.
        /// When the search returns true, the grid is rebuilt from the result and then revalidated.
        /// </summary>
        private void SearchButtonClick(object sender, EventArgs e)
        {
            IList<Dorrezo.Evlerio.Beo.Ops.BegruendungOps> regKeyList = _ZusatzInfo.GetGnrInfo(_ZusatzManager.ManagedLeistung.FK5001).BegruendungOpsList;
            IList<Dorrezo.Evlerio.Beo.Ops.BegruendungOps> currentOpsList = new List<Dorrezo.Evlerio.Beo.Ops.BegruendungOps>();
            Dorrezo.Evlerio.Beo.Ops.BegruendungOps currentOps = null;
            // Rows with a null key, such as the grid's empty new row, are skipped.
            foreach (DataGridViewRow row in this.dgv5035.Rows)
            {
                if (row.Cells[0].Value != null)
                {
                    currentOps = new Dorrezo.Evlerio.Beo.Ops.BegruendungOps();
                    currentOps.Key = row.Cells[0].Value.ToString();
                    
                    // Only the first character of the side cell is passed as the expected
                    // localization.
                    if (row.Cells[1].Value != null && row.Cells[1].Value.ToString() != string.Empty)
                    {
                        currentOps.AddExpectedLocalization(row.Cells[1].Value.ToString()[0]);
                    }

                    currentOpsList.Add(currentOps);
                }
            }

            // Validation for missing OPS from begründungs list
            bool hasOpsFromRegList = false;
            // Checks whether at least one grid key appears in the catalog list; the inner break
            // and the outer test together stop the search at the first match.
            if (regKeyList.Count > 0)
            {
                foreach (DataGridViewRow gridViewRow in this.dgv5035.Rows)
                {
                    if (gridViewRow.Cells[0].Value != null)
                    {
                        foreach (Dorrezo.Evlerio.Beo.Ops.BegruendungOps keyToFind in regKeyList)
                        {
                            if (keyToFind.Key.Equals(gridViewRow.Cells[0].Value.ToString()))
                            {
                                hasOpsFromRegList = true;
                                break;
                            }
                        }
                        if (hasOpsFromRegList)
                        {
                            break;
                        }
                    }
                }
            }

            // The search is treated as optional only when the Pflicht check fails and no catalog
            // key is present. CheckPflichtZusatzItems also colours labels as a side effect.
            bool isOptional = (!this.CheckPflichtZusatzItems() && !hasOpsFromRegList);

            // The list is passed by ref, so a confirmed search replaces currentOpsList with the
            // user's selection.
            if (ServiceManager.GetService<IDiagnosisService>().GetOpsListFromOpsSearchWindow(this, ref currentOpsList, regKeyList, isOptional, null))
            {
                // The grid is rebuilt from the returned list rather than merged with the old rows.
                dgv5035.Rows.Clear();

                if (currentOpsList.Count > 0)
                {
                    foreach (Dorrezo.Evlerio.Beo.Ops.BegruendungOps opsKey in currentOpsList)
                    {
                        // A missing localization, or None in the first slot, leaves the side cell
                        // empty.
                        if (opsKey.ExpectedLocalizations == null || opsKey.ExpectedLocalizations[0] == Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization.None)
                        {
                            this.dgv5035.Rows.Add(new object[] { opsKey.Key, string.Empty });
                        }
                        else
                        {
                            this.dgv5035.Rows.Add(new object[] { opsKey.Key, opsKey.GetSideLocationAsChar(0).ToString() });
                        }
                    }
                }
                this.ZusatzangabenDialogValidating(this.dgv5035, new CancelEventArgs());
            }
        }

        /// <summary>
        /// Removes the row of the first selected cell, then revalidates so the OPS items and their
        /// side localizations are saved again.
        /// </summary>
        private void RemoveOpsButtonClick(object sender, EventArgs e)
        {
            if (this.dgv5035.SelectedCells.Count > 0)
            {
                // The button is enabled only in CellEnter on a row other than the new row, which
                // keeps RemoveAt away from the placeholder row.
                this.dgv5035.Rows.RemoveAt(this.dgv5035.SelectedCells[0].RowIndex);
                ZusatzangabenDialogValidating(this.dgv5035, new CancelEventArgs());
            }
        }

        /// <summary>
        /// The OPS remove button stays off until a real grid cell is entered.
        /// </summary>
        private void ZusatzangabenDialogLoad(object sender, EventArgs e)
        {
            this._RemoveOpsButton.Enabled = false;
        }

        /// <summary>
        /// Enables OPS removal for cells of real rows only.
        /// </summary>
        private void Fk5035DataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The grid's empty placeholder row cannot be removed, so entering it keeps the button
            // disabled.
            this._RemoveOpsButton.Enabled = this.dgv5035.SelectedCells.Count > 0 && !dgv5035.Rows[e.RowIndex].IsNewRow;
            if (!this._RemoveOpsButton.Enabled)
            {
                this.dgv5035.Focus();
            }
        }

        /// <summary>
        /// dgv5035 has no Validating handler, so leaving the grid is what saves and revalidates its
        /// rows.
        /// </summary>
        private void Fk5035DataGridViewLeave(object sender, EventArgs e)
        {
            ZusatzangabenDialogValidating(sender, new CancelEventArgs());
        }

        #region Interface display and save to UI items

        /// <summary>
        /// Rebuilds the Sachkosten rows. Item i of each companion list (Kosten, HerstellerName,
        /// ArtikelNummer, Rechnungsnummer) is paired with label item i by position, so the lists
        /// must stay in the same order as the labels.
        /// </summary>
        private void DisplayZusatzSachkosten(ListView ctrl, List<LeistungsZusatz> items)
        {
            ctrl.Items.Clear();
            this._RemoveButton.Enabled = false;

            // The Kosten list is indexed outside the try, so it needs an entry for every label
            // index.
            List<LeistungsZusatz> komponentenList = _ZusatzManager.FindAllItems(GnrZusatzangabe.Kosten);
            List<LeistungsZusatz> herstellerNameList = _ZusatzManager.FindAllItems(GnrZusatzangabe.HerstellerName);
            List<LeistungsZusatz> artikelNummerList = _ZusatzManager.FindAllItems(GnrZusatzangabe.ArtikelNummer);
            List<LeistungsZusatz> rechnungsNummerList = _ZusatzManager.FindAllItems(GnrZusatzangabe.Rechnungsnummer);

            // Example: with two labels, two costs and one manufacturer, the second row throws at
            // the manufacturer lookup, and its manufacturer and article number stay empty.
            for (int i = 0; i < items.Count; i++)
            {
                string herstellername = string.Empty;
                string artikelnummer = string.Empty;
                string rechnungsNummer = string.Empty;

                // The empty catch turns any position missing from a companion list into blank
                // cells instead of an error.
                if (herstellerNameList != null && artikelNummerList != null)
                {
                    try
                    {
                        herstellername = herstellerNameList[i].Zusatztext;
                        artikelnummer = artikelNummerList[i].Zusatztext;
                        if (rechnungsNummerList != null)
                        {
                            rechnungsNummer = rechnungsNummerList[i].Zusatztext;
                        }
                    }
                    catch { }
                }
                // The row layout matches the five subitems created by AddButtonClick and read back
                // by SaveZusatz.
                string[] dataTexts = new string[] { items[i].Zusatztext, komponentenList[i].Zusatztext, herstellername, artikelnummer, rechnungsNummer };
                ctrl.Items.Add(new ListViewItem(dataTexts));
            }
        }

        /// <summary>
        /// Rebuilds the implant register rows by pairing MeldeID, HashString and HashValue items by
        /// position; items only fixes how many positions are tried.
        /// </summary>
        private void DisplayZusatzIRData(ListView ctrl, List<LeistungsZusatz> items)
        {
            ctrl.Items.Clear();
            this._RemoveButton.Enabled = false;

            List<LeistungsZusatz> identifikationsNummer = _ZusatzManager.FindAllItems(GnrZusatzangabe.MeldeID);
            List<LeistungsZusatz> kranhkenkassenNummer = _ZusatzManager.FindAllItems(GnrZusatzangabe.HashString);
            List<LeistungsZusatz> personenStandeslAllerZeitpunkt = _ZusatzManager.FindAllItems(GnrZusatzangabe.HashValue);

            // A position missing from any of the three lists throws inside the try, and the whole
            // row is dropped.
            for (int i = 0; i < items.Count; i++)
            {
                // If any of the three lists is null, no rows are added at all.
                if (identifikationsNummer != null && kranhkenkassenNummer != null && personenStandeslAllerZeitpunkt != null)
                {
                    try
                    {
                        string[] dataTexts = new string[] { identifikationsNummer[i].Zusatztext, kranhkenkassenNummer[i].Zusatztext, personenStandeslAllerZeitpunkt[i].Zusatztext };
                        ctrl.Items.Add(new ListViewItem(dataTexts));
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Rebuilds the OPS grid, attaching to each key the side localization item that has the
        /// same GroupPosition.
        /// </summary>
        private void DisplayZusatzOps(DataGridView ctrl, List<LeistungsZusatz> items)
        {
            ctrl.Rows.Clear();
            List<LeistungsZusatz> sideLocalizations = _ZusatzManager.FindAllItems(GnrZusatzangabe.OpsSeitenlokalisation);

            foreach (LeistungsZusatz item in items)
            {
                string localization = null;
                // The first side item with a matching GroupPosition wins; keys without one get an
                // empty side cell.
                foreach (LeistungsZusatz side in sideLocalizations)
                {
                    if (side.GroupPosition == item.GroupPosition)
                    {
                        localization = side.Zusatztext;
                        break;
                    }
                }
                // Rows are added to dgv5035 directly, which is the only grid passed in by
                // DisplayZusatz.
                if (localization == null)
                {
                    this.dgv5035.Rows.Add(new object[] { item.Zusatztext, string.Empty });
                }
                else
                {
                    this.dgv5035.Rows.Add(new object[] { item.Zusatztext, localization });
                }
            }
        }

        /// <summary>
        /// Shows each item's text as one list entry, in the order given.
        /// </summary>
        private void DisplayListbox(ListBox ctrl, List<LeistungsZusatz> items)
        {
            ctrl.Items.Clear();
            for (int i = 0; i < items.Count; i++)
            {
                ctrl.Items.Add(items[i].Zusatztext);
            }
        }

        /// <summary>
        /// Index 0 is the blank entry that InitComboxes puts first, so an empty item list shows no
        /// selection.
        /// </summary>
        private void DisplayZusatzSelection(ComboBox ctrl, List<LeistungsZusatz> items)
        {
            // Setting index 0 needs at least one entry, which InitComboxes provides before the
            // first display.
            if (items.Count == 0)
            {
                ctrl.SelectedIndex = 0; // 'nothing selected'
                return;
            }

            // These two combos hold TextObjectPair entries whose Tag is the stored value, so
            // matching is done on the Tag; if nothing matches, the old selection stays.
            if (ctrl == cb5020 || ctrl == cb5043)
            {
                foreach (TextObjectPair<string> pair in ctrl.Items)
                {
                    if (pair.Tag.Equals(items[0].Zusatztext))
                    {
                        ctrl.SelectedIndex = ctrl.Items.IndexOf(pair);
                        break;
                    }
                }
            }
            else
            {
                // Other combos match on the display text; no match gives -1, which Math.Max turns
                // into the blank entry 0.
                int index = ctrl.FindStringExact(items[0].Zusatztext);
                ctrl.SelectedIndex = System.Math.Max(index, 0);
            }
        }

        /// <summary>
        /// Shows the first stored date, written as ddMMyyyy text. Empty or unreadable text becomes
        /// DBNull, which IsControlFilled treats as not filled.
        /// </summary>
        private void DisplayZusatzDate(Infragistics.Win.UltraWinSchedule.UltraCalendarCombo ctrl, List<LeistungsZusatz> items)
        {
            if (items.Count == 0)
            {
                ctrl.Value = System.DBNull.Value;
                return;
            }

            // ConvertToDate returns null for bad text, which is replaced with DBNull just below.
            ctrl.Value = ConvertToDate(items[0].Zusatztext);
            if (ctrl.Value == null)
            {
                ctrl.Value = System.DBNull.Value;
            }
        }

        /// <summary>
        /// Shows each stored item as its own line of the text box.
        /// </summary>
        private void DisplayZusatzText(TextBox ctrl, List<LeistungsZusatz> items)
        {
            if (items.Count == 0)
            {
                ctrl.Text = "";
                return;
            }

            // Example: items "A" and "B" give two lines. SaveZusatz later stores the whole Text,
            // line break included, as one item.
            string[] texts = new string[items.Count];
            for (int i = 0; i < items.Count; i++)
            {
                texts[i] = items[i].Zusatztext;
            }
            // Assigning Lines replaces all text, so an earlier Leistung's value does not remain.
            ctrl.Lines = texts;
        }

        /// <summary>
        /// Fills and links the whole dialog. OK stays disabled while it runs; the combo gets one
        /// entry per Leistung, controls are mapped to codes, the fixed combos are filled, and the
        /// selection handler shows the first Leistung.
        /// </summary>
        private void InitDialog(IZusatzInfo zusatzInfo)
        {
            _ZusatzInfo = zusatzInfo;

            // With no Leistungen the method returns before the line that enables OK, so OK remains
            // disabled.
            this.OkButtonEnabled = false;

            this.cb5001.Items.Clear();
            if (zusatzInfo.Leistungen.Count == 0)
            {
                return;
            }
            foreach (Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung leistung in zusatzInfo.Leistungen)
            {
                this.cb5001.Items.Add(new TextObjectPair<Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung>(leistung.FK5001, leistung));
            }
            // The first entry is selected before the handler call, which reads
            // cb5001.SelectedItem.
            this.cb5001.SelectedIndex = 0;

            // Maps every control inside the group boxes whose name ends in a code. The codes below
            // are added by hand because several share lv5011, lv5050 or dgv5035.
            this.IterateControls(RegisterCtrls);

            // Since no interface is known yet, workaround follows:
            _InputControls[GnrZusatzangabe.Kosten] = lv5011;
            // All four Sachkosten codes point to lv5011 and lb5011, so a missing manufacturer,
            // article or invoice number marks the same list.
            _ZusatzLabels[GnrZusatzangabe.Kosten] = lb5011;

            _InputControls[GnrZusatzangabe.HerstellerName] = lv5011;
            _ZusatzLabels[GnrZusatzangabe.HerstellerName] = lb5011;

            _InputControls[GnrZusatzangabe.ArtikelNummer] = lv5011;
            _ZusatzLabels[GnrZusatzangabe.ArtikelNummer] = lb5011;

            _InputControls[GnrZusatzangabe.Rechnungsnummer] = lv5011;
            _ZusatzLabels[GnrZusatzangabe.Rechnungsnummer] = lb5011;

            _InputControls[GnrZusatzangabe.MeldeID] = lv5050;
            _ZusatzLabels[GnrZusatzangabe.MeldeID] = lb5050;

            _InputControls[GnrZusatzangabe.HashString] = lv5050;
            _ZusatzLabels[GnrZusatzangabe.HashString] = lb5050;

            _InputControls[GnrZusatzangabe.HashValue] = lv5050;
            _ZusatzLabels[GnrZusatzangabe.HashValue] = lb5050;

            _InputControls[GnrZusatzangabe.OpsSeitenlokalisation] = dgv5035;
            _ZusatzLabels[GnrZusatzangabe.OpsSeitenlokalisation] = lb5035;

            // MasseinheitKmAm gets lb5042 as its label, so that SetError and ResetError find a
            // label for it.
            _ZusatzLabels[GnrZusatzangabe.MasseinheitKmAm] = lb5042;

            // tb5017 cannot be edited for a Schein of type BelegaerztlicheBehandlung;
            // GetCurrentSelectedSchein is called a second time only after the null test.
            if (_Context.GetCurrentSelectedSchein() != null && _Context.GetCurrentSelectedSchein().ScheinType == ScheinType.BelegaerztlicheBehandlung)
            {
                this.tb5017.Enabled = false;
            }

            // The combos must be filled before the handler call below, because
            // DisplayZusatzSelection sets SelectedIndex 0 and that needs an entry.
            this.InitComboxes();

            // ManagedLeistung is still null here, so the handler skips its checks and only loads
            // the first Leistung.
            this.Fk5001ComboBoxSelectionChangeCommitted(this, new System.EventArgs());
            this.OkButtonEnabled = true;
        }

        /// <summary>
        /// Replaces the list, dropping any requirements from an earlier showing.
        /// </summary>
        private void RegisterRequiredZusaetze()
        {
            this._RequiredZusaetze = new List<GnrZusatzangabe>();
        }

        /// <summary>
        /// Fills the fixed combos once per InitDialog. Each gets a blank first entry, so index 0
        /// means nothing chosen.
        /// </summary>
        private void InitComboxes()
        {
            // cb5018 and cb5024 hold plain strings; SaveZusatz stores the selected text itself.
            this.cb5018.Items.Add(string.Empty);
            this.cb5018.Items.Add(SR.Zusatz5018Value1);
            this.cb5018.Items.Add(SR.Zusatz5018Value2);
            this.cb5018.Items.Add(SR.Zusatz5018Value3);
            this.cb5018.Items.Add(SR.Zusatz5018Value4);

            // The placeholder's Tag is never saved, because SaveZusatz stores only selections
            // above index 0.
            this.cb5020.Items.Add(new TextObjectPair<string>(string.Empty, "-1"));
            foreach (TextObjectPair<string> pair in LeistungsZusatzManager.ValuesFK5020)
            {
                this.cb5020.Items.Add(pair);
            }

            this.cb5024.Items.Add(string.Empty);
            this.cb5024.Items.Add(SR.Zusatz5024Value1);

            // Same for cb5043; its Tags are the stored values, matched again by
            // DisplayZusatzSelection.
            this.cb5043.Items.Add(new TextObjectPair<string>(string.Empty, "0"));
            foreach (TextObjectPair<string> pair in LeistungsZusatzManager.ValuesFK5043)
            {
                this.cb5043.Items.Add(pair);
            }
        }

        /// <summary>
        /// Orders items by GroupPosition for Sort; null arguments throw rather than being sorted to
        /// one end.
        /// </summary>
        private static int CompareZusatzByPos(LeistungsZusatz x, LeistungsZusatz y)
        {
            if (x == null)
                throw new ArgumentNullException("x");
            if (y == null)
                throw new ArgumentNullException("y");

            if (x.GroupPosition < y.GroupPosition)
            {
                return -1;
            }
            else if (x.GroupPosition == y.GroupPosition)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Visits only the direct children of ContentPanel whose names start with "groupBox",
        /// including the OMIM and HGNC boxes, and only their direct children. Buttons are left out.
        /// Hidden boxes are visited as well.
        /// </summary>
        private void IterateControls(Action<Control> action)
        {
            if (action == null)
                throw new ArgumentNullException("action");

            foreach (var contentControl in this.ContentPanel.Controls)
            {
                // Controls outside such a group box never take part in registration, display or
                // saving.
                if (((Control)contentControl).Name.StartsWith("groupBox", System.StringComparison.InvariantCulture))
                {
                    foreach (var subObj in ((Control)contentControl).Controls)
                    {
                        // Buttons are skipped, so edit and search buttons never get a code, even
                        // if their names ended in digits.
                        if (!(subObj is Button))
                        {
                            action((Control)subObj);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sorts a named control into the label map or the input map; a later control with the same
        /// code overwrites the earlier entry.
        /// </summary>
        private void RegisterCtrls(Control ctrl)
        {
            GnrZusatzangabe gnrEnum = GetZusatzangabeFromCtrl(ctrl);

            if (gnrEnum == 0)
            {
                return;
            }

            // Any Label counts as the error label of its code; any other control type counts as
            // that code's input.
            if (ctrl is Label)
            {
                this._ZusatzLabels[gnrEnum] = ctrl;
            }
            else
            {
                this._InputControls[gnrEnum] = ctrl;
            }
        }

        /// <summary>
        /// Reads the code from the last four characters of the control name. Names of five
        /// characters or fewer, and suffixes that do not parse, give 0, which callers treat as
        /// having no code.
        /// </summary>
        private GnrZusatzangabe GetZusatzangabeFromCtrl(Control ctrl)
        {
            var name = ctrl.Name;
            GnrZusatzangabe gnrZusatz;
            // The test needs more than five characters, so a five-character name such as "lb123"
            // also gives 0.
            if (name.Length > 5)
            {
                // Example: "tb5038" gives "5038" and "dtp4214" gives "4214".
                string zusatzangabeCode = name.Substring(name.Length - 4, 4);
                try
                {
                    // Enum.Parse accepts numeric text even when no member has that value, so any
                    // numeric suffix produces a code.
                    gnrZusatz = (GnrZusatzangabe)Enum.Parse(typeof(GnrZusatzangabe), zusatzangabeCode);
                }
                catch (Exception)
                {
                    gnrZusatz = ((GnrZusatzangabe)0);
                }
            }
            else
            {
                return ((GnrZusatzangabe)0);
            }
            return gnrZusatz;
        }

        /// <summary>
        /// UI-based Pflicht check; it also marks labels. Every required-list code must be filled,
        /// and if the catalog defines Pflicht items, at least one of them must be filled. Example:
        /// with Pflicht codes A and B and only B filled, the result is true and both labels are
        /// reset.
        /// </summary>
        private bool CheckPflichtZusatzItems()
        {
            bool result = false;

            // Runs first so that the missing required codes are marked even when the Pflicht part
            // decides the result.
            bool isRequiredOk = CheckRequiredZusaetze();

            ICatalogGnrInfo info = _ZusatzInfo.GetGnrInfo(_ZusatzManager.ManagedLeistung.FK5001);

            if (info.ExistsPflichtZusatzangabe)
            {
                List<PflichtZusatzangabe> pflichtZusaetze = new List<PflichtZusatzangabe>(info.GetPflichtZusatzangaben());
                // Indexing _InputControls throws KeyNotFoundException if a catalog Pflicht code
                // has no mapped control.
                foreach (PflichtZusatzangabe pflichtZusatz in pflichtZusaetze)
                {
                    Control ctrl = this._InputControls[pflichtZusatz.Code];
                    if (this.IsControlFilled(ctrl))
                    {
                        result = true;
                        break;
                    }
                }

                // The Pflicht group is marked all together: every Pflicht label turns red when
                // none is filled, and all are reset once any one is filled.
                foreach (PflichtZusatzangabe pflichtZusatz in pflichtZusaetze)
                {
                    if (!result)
                    {
                        this.SetError(pflichtZusatz.Code, null);
                    }
                    else
                    {
                        this.ResetError(pflichtZusatz.Code);
                    }
                }

                // Both parts must pass.
                return result && isRequiredOk;
            }

            return isRequiredOk;
        }

        /// <summary>
        /// Same rule as the UI version, but it checks the given manager's stored items and marks
        /// nothing. OnOkButtonClick uses it for Leistungen that are not shown.
        /// </summary>
        private bool CheckPflichtZusatzItems(LeistungsZusatzManager zusatzManager)
        {
            bool result = false;

            bool isRequiredOk = CheckRequiredZusaetze(zusatzManager);

            ICatalogGnrInfo info = _ZusatzInfo.GetGnrInfo(zusatzManager.ManagedLeistung.FK5001);
            if (info.ExistsPflichtZusatzangabe)
            {
                // A Leistung with Pflicht items but no stored Zusatzangaben fails at once.
                if (zusatzManager.ManagedLeistung.Zusatzangaben.Count == 0)
                {
                    return false;
                }
                else
                {
                    List<PflichtZusatzangabe> pflichtZusaetze = new List<PflichtZusatzangabe>(info.GetPflichtZusatzangaben());
                    foreach (PflichtZusatzangabe pflichtZusatz in pflichtZusaetze)
                    {
                        // Any single stored Pflicht code is enough, matching the any-of rule of
                        // the UI version.
                        if (zusatzManager.FindFirstItem(pflichtZusatz.Code) != null)
                        {
                            result = true;
                            break;
                        }
                    }
                }
                return result && isRequiredOk;
            }

            return isRequiredOk;
        }

        /// <summary>
        /// Checks every required code without stopping early, so each empty one is marked in the
        /// same pass.
        /// </summary>
        private bool CheckRequiredZusaetze()
        {
            bool result = true;

            // Each required code needs a control in _InputControls, or the indexer throws.
            foreach (GnrZusatzangabe requiredZusatz in this._RequiredZusaetze)
            {
                Control ctrl = this._InputControls[requiredZusatz];
                if (this.IsControlFilled(ctrl))
                {
                    ResetError(requiredZusatz);
                }
                else
                {
                    this.SetError(requiredZusatz, null);
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Stored-item version of the required check, without marking.
        /// </summary>
        private bool CheckRequiredZusaetze(LeistungsZusatzManager zusatzManager)
        {
            // Shortcut: fewer stored items than required codes cannot cover them all. Example: two
            // required codes and one stored item return false without a lookup.
            if (zusatzManager.ManagedLeistung.Zusatzangaben.Count < this._RequiredZusaetze.Count)
            {
                return false;
            }

            foreach (GnrZusatzangabe requiredZusatz in this._RequiredZusaetze)
            {
                if (zusatzManager.FindFirstItem(requiredZusatz) == null)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Decides per control type whether an input counts as filled; types not listed below fall
        /// back to non-blank Text.
        /// </summary>
        private bool IsControlFilled(Control ctrl)
        {
            if (ctrl is ListView)
            {
                // ASV Angaben müssen ausgefüllt sein. Keine ASV-Angaben müssen NICHT ausgefüllt sein
                bool HasASVContext = !string.IsNullOrWhiteSpace(((TextObjectPair<Leistung>)cb5001.SelectedItem).Tag.ASVNr);
                return IsListViewCorrectlyfilled((ListView)ctrl, HasASVContext);             
            }

            if (ctrl is ComboBox)
            {
                // Index 0 is the blank entry, so only a real choice counts.
                return (ctrl as ComboBox).SelectedIndex > 0;
            }

            if (ctrl is Infragistics.Win.UltraWinSchedule.UltraCalendarCombo)
            {
                // The calendar combos hold DBNull when empty, as set by DisplayZusatzDate.
                return (ctrl as Infragistics.Win.UltraWinSchedule.UltraCalendarCombo).Value != System.DBNull.Value;
            }

            if (ctrl is ListBox)
            {
                return (ctrl as ListBox).Items.Count > 0;
            }

            if (ctrl is DataGridView)
            {
                // The user-editable grid always shows one extra new row, so more than one row is
                // needed.
                return (ctrl as DataGridView).Rows.Count > 1;  // DataGridView allows +1 row.
            }

            return !string.IsNullOrWhiteSpace(ctrl.Text);
        }

        /// <summary>
        /// A Sachkosten list counts as filled only if it has rows and each row has a non-blank name
        /// and price; with ASV context, manufacturer and article number are needed as well.
        /// </summary>
        private bool IsListViewCorrectlyfilled(ListView lvSachkosten, bool hasASVContext)
        {
            // An empty list is never filled, whatever the ASV context.
            if (lvSachkosten.Items.Count == 0) return false;
            foreach (ListViewItem sachkosten in lvSachkosten.Items)
            {
                string bezeichner = sachkosten.SubItems[0].Text;
                string preis = sachkosten.SubItems[1].Text;
                if (string.IsNullOrWhiteSpace(bezeichner) || string.IsNullOrWhiteSpace(preis))
                {
                    return false;
                }
                // Rows with fewer than four subitems skip the manufacturer check; rows from
                // AddButtonClick always have five. Example: ("X", "12,50", "", "") fails in ASV
                // context.
                if (hasASVContext && sachkosten.SubItems.Count >= 4)
                {
                    string herstellername = sachkosten.SubItems[2].Text;
                    string artikelnummer = sachkosten.SubItems[3].Text;

                    // Wenn ein ASV-Kontext vorliegt (pro ASV-OPS)
                    // Dann müssen Hersteller UND Artikelnummer vorhanden sein.
                    // Nur wenn ein ASV-Kontext vorliegt, dann müssen Hersteller und Artikelnummer 
                    // BEIDE eingetragen sein
                    if (hasASVContext)
                    {
                        if (string.IsNullOrWhiteSpace(herstellername) || string.IsNullOrWhiteSpace(artikelnummer))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

   
        /// <summary>
        /// Shows the manager's items for one control, sorted by GroupPosition, and clears error
        /// marks from labels. Dispatch follows the control type; list views and grids are told
        /// apart by name.
        /// </summary>
        private void DisplayZusatz(Control ctrl)
        {
            GnrZusatzangabe gnrEnum = GetZusatzangabeFromCtrl(ctrl);

            if (gnrEnum == 0)
            {
                return;
            }

            // Labels only lose their error colour and tooltip here; their text is left alone.
            if (ctrl is Label)
            {
                ResetError(gnrEnum);
                return;
            }

            List<LeistungsZusatz> zusatzList = _ZusatzManager.FindAllItems(gnrEnum);

            // Items are sorted so that multi-line texts, lists and grids follow group order.
            if (zusatzList.Count > 0)
            {
                zusatzList.Sort(CompareZusatzByPos);
            }

            try
            {
                if (ctrl is TextBox)
                {
                    DisplayZusatzText(ctrl as TextBox, zusatzList);
                }
                else if (ctrl is Infragistics.Win.UltraWinSchedule.UltraCalendarCombo)
                {
                    DisplayZusatzDate(ctrl as Infragistics.Win.UltraWinSchedule.UltraCalendarCombo, zusatzList);
                }
                else if (ctrl is ComboBox && ctrl != cb5001)
                {
                    // cb5001 is excluded because its name also yields a code, and overwriting its
                    // selection would change the shown Leistung.
                    DisplayZusatzSelection(ctrl as ComboBox, zusatzList);
                }
                else
                {
                    if (ctrl is MaskedTextBox)
                    {
                        ((MaskedTextBox)ctrl).Clear();
                        // The stored time is recorded for CheckUmuIsValid, or reset to null when
                        // none is stored.
                        if (ctrl == this.mtb5006)
                        {
                            this._PriorUmuValue = null;
                        }
                        if (zusatzList.Count > 0)
                        {
                            ((MaskedTextBox)ctrl).Text = zusatzList[0].Zusatztext;
                            if (ctrl == this.mtb5006)
                            {
                                this._PriorUmuValue = zusatzList[0].Zusatztext;
                            }
                        }
                    }

                    if (ctrl is ListView)
                    {
                        // Only lv5011 and lv5050 are known; any other ListView name is left as it
                        // is.
                        if (ctrl.Name == "lv5011")
                        {
                            DisplayZusatzSachkosten(ctrl as ListView, zusatzList);
                        }
                        else if (ctrl.Name == "lv5050")
                        {
                            DisplayZusatzIRData(ctrl as ListView, zusatzList);
                        }
                    }

                    if (ctrl is ListBox)
                    {
                        DisplayListbox(ctrl as ListBox, zusatzList);
                    }

                    if ((ctrl is DataGridView) && ctrl.Name == "dgv5035")
                    {
                        DisplayZusatzOps(ctrl as DataGridView, zusatzList);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Adds the control's current content to _ZusatzManager. Text boxes, list boxes, list views
        /// and grids append with AddItem, so callers must delete the old items first:
        /// SaveCurrentUIItems clears everything, ValidateInput deletes the sender's codes.
        /// </summary>
        private void SaveZusatz(Control ctrl)
        {
            if (ctrl is Label)
            {
                return;
            }
            GnrZusatzangabe gnrEnum = 0;

            // The two multi grids have names without a code and write fixed OMIM or HGNC codes
            // themselves, so the lookup and early return are skipped for them.
            if (!(ctrl is DataGridView && (ctrl.Name == "dgvOMIMMulti" || ctrl.Name == "dgvHGNCMulti")))
            {
                gnrEnum = GetZusatzangabeFromCtrl(ctrl);

                if (gnrEnum == 0)
                {
                    return;
                }
            }

            // A non-empty text, including several lines, is stored as one item; an empty box
            // stores nothing.
            if (ctrl is TextBox)
            {
                string text = (ctrl as TextBox).Text;
                if (!String.IsNullOrEmpty(text))
                {
                    // AddItem appends; a text box saved twice without a delete in between would
                    // hold two items.
                    _ZusatzManager.AddItem(gnrEnum, text);
                }
                return;
            }

            // Dates are stored as ddMMyyyy through ConvertToText, replacing any earlier item of
            // the code.
            if (ctrl is Infragistics.Win.UltraWinSchedule.UltraCalendarCombo)
            {
                Infragistics.Win.UltraWinSchedule.UltraCalendarCombo calcCombo = ctrl as Infragistics.Win.UltraWinSchedule.UltraCalendarCombo;
                if (calcCombo.Value is DateTime)
                {
                    _ZusatzManager.AddOrReplaceItem(gnrEnum, ConvertToText((System.DateTime)calcCombo.Value));
                }
                return;
            }

            if (ctrl is ComboBox && ctrl != cb5001)
            {
                ComboBox comboBox = ctrl as ComboBox;
                if (comboBox.SelectedIndex > 0)
                {
                    // These combos store the Tag of the chosen pair, not its display text.
                    if (ctrl == cb5020 || ctrl == cb5043)
                    {
                        _ZusatzManager.AddOrReplaceItem(gnrEnum, ((TextObjectPair<String>)comboBox.SelectedItem).Tag);
                    }
                    else
                    {
                        _ZusatzManager.AddOrReplaceItem(gnrEnum, comboBox.Items[comboBox.SelectedIndex].ToString());
                    }
                }
                return;
            }

            if (ctrl is MaskedTextBox)
            {
                MaskedTextBox maskedTextBox = ctrl as MaskedTextBox;
                // The masked text excludes prompt and literals, so an unfilled mask gives an empty
                // string and stores nothing. With no return, the later type tests simply do not
                // match.
                if (maskedTextBox.Text.Length > 0)
                {
                    _ZusatzManager.AddOrReplaceItem(gnrEnum, maskedTextBox.Text);
                }
            }

            if (ctrl is ListView)
            {
                ListView lView = ctrl as ListView;
                // Each row of lv5011 becomes one Sachkosten entry through the manager.
                if (lView.Name == "lv5011")
                {
                    for (int i = 0; i < lView.Items.Count; i++)
                    {
                        string dataText1 = lView.Items[i].SubItems[0].Text;
                        string dataText2 = lView.Items[i].SubItems[1].Text;
                        string dataText3 = lView.Items[i].SubItems[2].Text;
                        string dataText4 = lView.Items[i].SubItems[3].Text;
                        string dataText5 = lView.Items[i].SubItems[4].Text;

                        // Here the ASV case is taken from the row itself: both manufacturer and
                        // article number must be non-blank. Example: a row with a manufacturer but
                        // no article number is saved with name and price only, and its
                        // manufacturer and invoice number are dropped.
                        var hasASVContext = !string.IsNullOrWhiteSpace(dataText3) && !string.IsNullOrWhiteSpace(dataText4);

                        // Wenn ein ASV-Kontext vorliegt (pro ASV-OPS)
                        // Dann müssen Hersteller UND Artikelnummer vorhanden sein.
                        // Nur wenn ein ASV-Kontext vorliegt, dann müssen Hersteller und Artikelnummer 
                        // BEIDE eingetragen sein
                        if (hasASVContext)
                        {
                            _ZusatzManager.AddSachMaterialKosten(dataText1, dataText2, dataText3, dataText4, dataText5);
                        }
                        else
                        {
                            _ZusatzManager.AddSachMaterialKosten(dataText1, dataText2);
                        }
                    }
                }
                else if (lView.Name == "lv5050")
                {
                    // Each implant row is saved as its three values together, keeping them aligned
                    // for DisplayZusatzIRData's positional pairing.
                    for (int i = 0; i < lView.Items.Count; i++)
                    {
                        string dataText1 = lView.Items[i].SubItems[0].Text;
                        string dataText2 = lView.Items[i].SubItems[1].Text;
                        string dataText3 = lView.Items[i].SubItems[2].Text;

                         _ZusatzManager.AddImplantateRegisterAngaben(dataText1, dataText2, dataText3);
                    }
                }
            }

            if (ctrl is DataGridView)
            {
                if (ctrl.Name == "dgv5035")
                {
                    foreach (DataGridViewRow row in this.dgv5035.Rows)
                    {
                        if (row.Cells[0].Value != null)
                        {
                            // A side cell whose first character is not L, R, B or P is ignored,
                            // and only the OPS key is saved.
                            if (row.Cells[1].Value == null || row.Cells[1].Value.ToString() == String.Empty ||
                                ((row.Cells[1].Value.ToString()[0] != 'L') && (row.Cells[1].Value.ToString()[0] != 'R')
                                && (row.Cells[1].Value.ToString()[0] != 'B') && (row.Cells[1].Value.ToString()[0] != 'P')))
                            {
                                _ZusatzManager.AddItem(gnrEnum, row.Cells[0].Value.ToString());
                            }
                            else
                            {
                                _ZusatzManager.AddOpsAndSidelocalization(row.Cells[0].Value.ToString(), row.Cells[1].Value.ToString()[0]);
                            }
                        }
                    }
                }

                if (ctrl.Name == "dgvOMIMMulti")
                {

                    // Reads the OmimAngabe objects from the row Tags, not the cell texts.
                    foreach (OmimAngabe item in this.getOmimValuesFromGrid())
                    {
                        // A G code marked as Ersatzwert is replaced by the gene name when one is
                        // present; otherwise nothing is saved for the G part. The P part follows
                        // the same rule with Erkrankungsart.
                        if (!item.IsGCodeErsatzwert)
                        {
                            _ZusatzManager.AddItem(GnrZusatzangabe.OMIMGCode, item.OmimGCode);
                        }
                        else if (!String.IsNullOrEmpty(item.GenName))
                        {
                            _ZusatzManager.AddItem(GnrZusatzangabe.GenName, item.GenName);
                        }
                        if (!item.IsPCodeErsatzwert)
                        {
                            _ZusatzManager.AddItem(GnrZusatzangabe.OMIMPCode, item.OmimPCode);
                        }
                        else if (!String.IsNullOrEmpty(item.Erkrankungsart))
                        {
                            _ZusatzManager.AddItem(GnrZusatzangabe.Erkrankungsart, item.Erkrankungsart);
                        }
                    }
                }

                if (ctrl.Name == "dgvHGNCMulti")
                {
                    // The gene symbol falls back to the gene name in the same way; the disease
                    // type is saved whenever it is non-empty.
                    foreach (HGNCAngabe item in this.getHGNCValuesFromGrid())
                    {
                        if (!item.IsGenSymbolErsatzwert)
                        {
                            _ZusatzManager.AddItem(GnrZusatzangabe.HGNCGensymbol, item.GenSymbol);
                        }
                        else if (!String.IsNullOrEmpty(item.GenName))
                        {
                            _ZusatzManager.AddItem(GnrZusatzangabe.HGNCGenName, item.GenName);
                        }
                        if (!String.IsNullOrEmpty(item.ArtDerErkrankung))
                        {
                            _ZusatzManager.AddItem(GnrZusatzangabe.ArtDerErkrankung, item.ArtDerErkrankung);
                        }
                    }
                }
            }

            if (ctrl is ListBox)
            {
                foreach (var item in (ctrl as ListBox).Items)
                {
                    _ZusatzManager.AddItem(gnrEnum, item.ToString());
                }
                return;
            }
        }

        /// <summary>
        /// Rebuilds the manager's items from every registered control; it must run before any check
        /// of the shown Leistung.
        /// </summary>
        private void SaveCurrentUIItems()
        {
            // Clearing first is needed because SaveZusatz appends, and stale items would otherwise
            // be checked and saved again.
            this._ZusatzManager.ClearAllItems();
            this.IterateControls(SaveZusatz);
        }

        /// <summary>
        /// Moves the last verifier results onto the labels, with each hint as a tooltip; results
        /// with code 0 have no label and are skipped.
        /// </summary>
        private void MarkVerifyErrors()
        {
            foreach (VerifierResult verifyResult in _ZusatzManager.GetResultsFromLastVerifyCall())
            {
                // A code without a label entry would make SetError throw.
                if (verifyResult.Zusatzangabe != 0)
                {
                    this.SetError(verifyResult.Zusatzangabe, verifyResult.VerifyHint);
                }
            }
        }

        /// <summary>Validates the input.
        /// </summary>
        /// <param name="sender">The control whose value changed, or null to validate without saving a control.</param>
        private void ValidateInput(Control sender)
        {
            // reset all error markers
            foreach (KeyValuePair<GnrZusatzangabe, Control> item in this._ZusatzLabels)
            {
                // Every label is reset before the checks, so only the failures found in this pass
                // stay marked.
                this.ResetError(item.Key);
            }

            // check Multiplikator / Mengenangaben
            this.CheckMengenangabe();

            // With a sender, only that control's items are replaced in the manager, rather than
            // saving every control again.
            if (sender != null)
            {
                GnrZusatzangabe enumInSender = GetZusatzangabeFromCtrl(sender);
                // The old items are deleted first because SaveZusatz appends.
                _ZusatzManager.DeleteItemsWith(enumInSender);

                // The Sachkosten list also stores cost, manufacturer, article and invoice codes,
                // so those are deleted too before the rows are saved again.
                if (enumInSender == GnrZusatzangabe.Sachkostenbezeichnung)
                {
                    _ZusatzManager.DeleteItemsWith(GnrZusatzangabe.Kosten);
                    _ZusatzManager.DeleteItemsWith(GnrZusatzangabe.HerstellerName);
                    _ZusatzManager.DeleteItemsWith(GnrZusatzangabe.ArtikelNummer);
                    _ZusatzManager.DeleteItemsWith(GnrZusatzangabe.Rechnungsnummer);
                }

                if (enumInSender == GnrZusatzangabe.OpSchluessel)
                {
                    _ZusatzManager.DeleteItemsWith(GnrZusatzangabe.OpsSeitenlokalisation);
                }

                if (enumInSender == GnrZusatzangabe.MeldeID)
                {
                    _ZusatzManager.DeleteItemsWith(GnrZusatzangabe.HashString);
                    _ZusatzManager.DeleteItemsWith(GnrZusatzangabe.HashValue);
                }

                // Sequence matters: delete first, then save, then check against the updated items.
                this.SaveZusatz(sender);
            }

            // check Pflichtzusatz
            this.CheckPflichtZusatzItems();

            // check Verify
            if (!this._ZusatzManager.VerifyZusatzItems())
            {
                // After a verifier failure the method returns, so the time and IVD checks do not
                // run.
                this.MarkVerifyErrors();
                return;
            }
            this.CheckUmU();
            // The IVD date warnings are shown only when dtp4214 itself is validated, not after
            // other changes.
            if(sender is Infragistics.Win.UltraWinSchedule.UltraCalendarCombo && ((Control)(Infragistics.Win.UltraWinSchedule.UltraCalendarCombo)sender).Name == "dtp4214")
            {
                CheckIVD();
            }
        }

        /// <summary>
        /// A change of unit saves tb5042's quantity again and runs all checks; cb5043's own value
        /// is saved by its Validating handler or by SaveCurrentUIItems.
        /// </summary>
        private void cb5043SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ValidateInput(this.tb5042);
        }

        /// <summary>
        /// Parses ddMMyyyy text; example: "05032021" gives day 5, month 3, year 2021.
        /// </summary>
        private DateTime? ConvertToDate(string text)
        {
            // Any length other than eight characters gives null without trying to parse.
            if (text.Length != 8)
            {
                return null;
            }
            try
            {
                // Non-numeric parts or an impossible date such as "31022021" throw and are caught,
                // giving null.
                return new DateTime(Convert.ToInt32(text.Substring(4, 4)), Convert.ToInt32(text.Substring(2, 2)), Convert.ToInt32(text.Substring(0, 2)));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Inverse of ConvertToDate: day and month padded to two digits, followed by the year;
        /// example: day 5, month 3, year 2021 give "05032021".
        /// </summary>
        private string ConvertToText(DateTime dt)
        {
            return (dt.Day.ToString().PadLeft(2, '0') + dt.Month.ToString().PadLeft(2, '0')) + dt.Year.ToString();
        }

        /// <summary>
        /// Reads tb5042, cb5043 and lv5050 directly rather than the manager's items, and marks the
        /// failing label. A quantity value and a unit must be given together; example: "12" with
        /// the blank unit marks MasseinheitKmAm.
        /// </summary>
        private bool CheckMengenangabe()
        {
            // Checks whether pair exists: Multiplikator, Anzahl Milligramm Tests
            
            if (this._ZusatzManager.ManagedLeistung.Quantity > 1)
            {
                // With a quantity above 1, a 5042/5043 pair is rejected, and when Melde-ID rows
                // are given, their number must equal the quantity. For example, a quantity of 3
                // with 2 rows fails.
                if (!String.IsNullOrEmpty(this.tb5042.Text) && this.cb5043.SelectedIndex != 0 || (lv5050.Items != null && lv5050.Items.Count > 0 && lv5050.Items.Count != this._ZusatzManager.ManagedLeistung.Quantity))
                {
                    // lv5050 == Melde-ID
                    if (!String.IsNullOrEmpty(this.tb5042.Text) && this.cb5043.SelectedIndex != 0)
                    {
                        this.SetError(GnrZusatzangabe.MengeangabeKmAm, SR.Zusatz5042MultiplierInvalid);
                        return false;
                    }
                    else if (!(lv5050.Items == null || lv5050.Items.Count == this._ZusatzManager.ManagedLeistung.Quantity))
                    {
                        this.SetError(GnrZusatzangabe.MeldeID, SR.MeldeIDAnzahlUngleichMupli);
                        return false;
                    }
                }
            }

            // This pair rule applies at any quantity: a unit without a value fails just like a
            // value without a unit.
            if (String.IsNullOrEmpty(this.tb5042.Text) && this.cb5043.SelectedIndex != 0)
            {
                this.SetError(GnrZusatzangabe.MengeangabeKmAm, SR.ZusatzMengenangabePairMissing);
                return false;
            }
            else if (!String.IsNullOrEmpty(this.tb5042.Text) && this.cb5043.SelectedIndex == 0)
            {
                this.SetError(GnrZusatzangabe.MasseinheitKmAm, SR.ZusatzMengenangabePairMissing);
                return false;
            }

            // All three labels are reset only when every rule passed.
            this.ResetError(GnrZusatzangabe.MengeangabeKmAm);
            this.ResetError(GnrZusatzangabe.MasseinheitKmAm);
            this.ResetError(GnrZusatzangabe.MeldeID);

            return true;
        }

        /// <summary>
        /// Shows a warning when the IVD date lies after the Leistung date or more than 60 days
        /// before it; example: 70 days before warns, 30 days before does not. It always returns
        /// true, so it never blocks saving.
        /// </summary>
        private bool CheckIVD()
        {
            Leistung currentLeistung = ((TextObjectPair<Leistung>)cb5001.SelectedItem).Tag;
            if (currentLeistung != null && this.dtp4214.Value != null)
            {
                // An empty calendar holds DBNull, whose ToString is empty, so TryParse fails and
                // no warning appears.
                string date = this.dtp4214.Value.ToString();
                DateTime dateTime = DateTime.MinValue;
                // The text is parsed with the current culture's date format.
                if (DateTime.TryParse(date, out dateTime))
                {
                    if (dateTime > currentLeistung.Date)
                    {
                        MessageDialog.ShowWarning("Das IVD-Datum darf bezogen auf die Leistung nicht in der Zukunft liegen!");
                    }
                    else if (dateTime < currentLeistung.Date.AddDays(-60))
                    {
                        MessageDialog.ShowWarning("Das IVD-Datum sollte nicht mehr als 60 Tage vor dem Leistungsdatum liegen!");
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Applies the time-of-day rule only to Leistungen listed in _TTLeistungen and marks or
        /// clears the Uhrzeit label; all other Leistungen pass.
        /// </summary>
        private bool CheckUmU()
        {
            Leistung currentLeistung = ((TextObjectPair<Leistung>)cb5001.SelectedItem).Tag;
            // A Leistung outside the day-separation list returns true without changing the Uhrzeit
            // mark.
            if (currentLeistung != null && LeistungHelper.ContainsLeistungId(_TTLeistungen, currentLeistung.LeistungId))
            {
                string errMsg;
                if (CheckUmuIsValid(currentLeistung, mtb5006.Text, out errMsg))
                {
                    ResetError(GnrZusatzangabe.Uhrzeit);
                    return true;
                }
                SetError(GnrZusatzangabe.Uhrzeit, errMsg);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the entered time against the neighbouring Leistungen in patient-visit order
        /// and returns a message through errMsg.
        /// </summary>
        private bool CheckUmuIsValid(Leistung currentLeistung, string umuText, out string errMsg)
        {
            errMsg = String.Empty;

            // Sorting before the index lookup makes the neighbours of the current Leistung its
            // visit-order predecessor and successor.
            _TTLeistungen.Sort(LeistungHelper.CompareLeistungByPatientVisitId);
            int currentLstgIndex = LeistungHelper.GetIndexOfLeistung(_TTLeistungen, currentLeistung.LeistungId);

            Leistung priorLstg = null;
            Leistung nextLstg = null;

            // Index 0 has no predecessor, and the last index has no successor.
            if(currentLstgIndex > 0)
            {
                priorLstg = _TTLeistungen[currentLstgIndex - 1];
            }
            if(_TTLeistungen.Count > currentLstgIndex + 1)
            {
                nextLstg = _TTLeistungen[currentLstgIndex + 1];
            }

            DateTime? priorUmU = TagtrennungHelper.GetUmUAsDateTimeFromZusatz(priorLstg);
            DateTime? nextUmu = TagtrennungHelper.GetUmUAsDateTimeFromZusatz(nextLstg);

            // For day-separation Leistungen a time is mandatory and must lie strictly between the
            // neighbours' times. Example: neighbours at 10:00 and 12:00 with 12:00 entered fail,
            // and the message offers 10:01 to 11:59.
            if(currentLeistung.IsTagtrennungsLeistung)
            {
                if(String.IsNullOrEmpty(umuText))
                {
                    errMsg = SR.ZusatzTTUmUMissing;
                    return false;
                }

                DateTime currUmU = TagtrennungHelper.CreateDateTimeFromTimeString(umuText);
                // Equal times fail on both sides, so the bounds shown are one minute inside them.
                if((priorUmU.HasValue && currUmU <= priorUmU.Value) ||
                    (nextUmu.HasValue && currUmU >= nextUmu.Value))
                {
                    if(priorUmU.HasValue && !nextUmu.HasValue)
                    {
                        errMsg = string.Format(SR.ZusatzTTEndTimeError, priorUmU.Value.AddMinutes(1).ToString("t"));
                    }
                    else if(!priorUmU.HasValue && nextUmu.HasValue)
                    {
                        errMsg = string.Format(SR.ZusatzTTStartTimeError, nextUmu.Value.AddMinutes(-1).ToString("t"));
                    }
                    else
                    {

                        // Reached only when both neighbours have times, since the outer test needs
                        // at least one and the two branches above cover the one-sided cases.
                        errMsg = string.Format(SR.ZusatzTTTimeError, priorUmU.Value.AddMinutes(1).ToString("t"),
                        nextUmu.Value.AddMinutes(-1).ToString("t"));
                    }

                    return false;
                }
            }
            else
            {
                // For other Leistungen a stored time cannot be cleared, but a new one need only
                // precede the next Leistung's time.
                if(!String.IsNullOrEmpty(_PriorUmuValue) && String.IsNullOrEmpty(umuText))
                {
                    errMsg = SR.ZusatzTTUmUMissing;
                    return false;
                }

                // An entered time equal to or after the next time fails; with no next time, any
                // value passes.
                if (!String.IsNullOrEmpty(umuText) && nextUmu.HasValue && TagtrennungHelper.CreateDateTimeFromTimeString(umuText) >= nextUmu.Value)
                {
                    errMsg = string.Format(SR.ZusatzTTStartTimeError,  nextUmu.Value.AddMinutes(-1).ToString("t"));
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Colours the code's label and sets its tooltip; a null text keeps the existing tooltip.
        /// Both maps must contain the code, or the indexers throw.
        /// </summary>
        private void SetError(GnrZusatzangabe gnrZusatzangabe, string toolTipText)
        {
            Control ctrl = this._ZusatzLabels[gnrZusatzangabe];

            // Work around for errors whose labels sit in the single OMIM Group Box which is InVisible.
            // --> Lightning red on the group and mark the DatagridView as error control.
            if (ctrl.Parent != null && ctrl.Parent.Name == "groupBoxOmim" && !ctrl.Parent.Visible)
            {
                // The single OMIM box is hidden while the multi grid is in use, so the multi box
                // is coloured and its grid becomes the error control.
                this.groupBoxOmimMulti.ForeColor = this._ErrorColor;
                if (toolTipText != null)
                {
                    this._ToolTips.SetToolTip(this.groupBoxOmimMulti, toolTipText);
                }
                this._ErrorControl = this.dgvOMIMMulti;
                return;
            }

            // Same for HGNC
            if (ctrl.Parent != null && ctrl.Parent.Name == "groupBoxHGNC" && HGNCHelper.GetHGNCFlags(this._ZusatzManager.ManagedLeistung).HasFlag(HGNCRequirements.MultiHGNC))
            {
                // For HGNC the redirect depends on the Leistung's MultiHGNC flag rather than on
                // the box's visibility.
                this.groupBoxHGNCMulti.ForeColor = this._ErrorColor;
                if (toolTipText != null)
                {
                    this._ToolTips.SetToolTip(this.groupBoxHGNCMulti, toolTipText);
                }
                this._ErrorControl = this.dgvHGNCMulti;
                return;
            }

            ctrl.ForeColor = this._ErrorColor;
            if (toolTipText != null)
            {
                this._ToolTips.SetToolTip(ctrl, toolTipText);
            }
            // The plain case records the code's own input control for FocusOnError.
            this._ErrorControl = this._InputControls[gnrZusatzangabe];
        }

        /// <summary>
        /// Undoes SetError for one code, following the same OMIM and HGNC redirects, and clears
        /// _ErrorControl only when it points at the control being reset.
        /// </summary>
        private void ResetError(GnrZusatzangabe gnrZusatzangabe)
        {
            Control ctrl = this._ZusatzLabels[gnrZusatzangabe];

            // Work around for errors whose labels sit in the single OMIM Group Box which is InVisible.
            // --> Lightning black on the group and unmark the DatagridView as error control.
            if (ctrl.Parent != null && ctrl.Parent.Name == "groupBoxOmim" && !ctrl.Parent.Visible)
            {
                // In the redirected cases the hidden box's label is left as it is; only the multi
                // box and its tooltip are reset.
                this.groupBoxOmimMulti.ForeColor = this.ForeColor;
                this._ToolTips.SetToolTip(this.groupBoxOmimMulti, String.Empty);
                if (this._ErrorControl == this.dgvOMIMMulti)
                {
                    this._ErrorControl = null;
                    return;
                }
            }
            // Same for HGNC
            else if (ctrl.Parent != null && ctrl.Parent.Name == "groupBoxHGNC" && HGNCHelper.GetHGNCFlags(this._ZusatzManager.ManagedLeistung).HasFlag(HGNCRequirements.MultiHGNC))
            {
                this.groupBoxHGNCMulti.ForeColor = this.ForeColor;
                this._ToolTips.SetToolTip(this.groupBoxHGNCMulti, String.Empty);
                if (this._ErrorControl == this.dgvHGNCMulti)
                {
                    this._ErrorControl = null;
                    return;
                }
            }
            else
            {
                // Restores the dialog's colour and clears the tooltip with an empty string.
                ctrl.ForeColor = this.ForeColor;
                this._ToolTips.SetToolTip(ctrl, String.Empty);
                Control inputCtrl = this._InputControls[gnrZusatzangabe];
                if (this._ErrorControl == inputCtrl)
                {
                    this._ErrorControl = null;
                }
            }
        }

        /// <summary>
        /// Does nothing when no error control is recorded.
        /// </summary>
        private void FocusOnError()
        {
            if (this._ErrorControl != null)
            {
                this._ErrorControl.Focus();
            }
        }
        #endregion

        /// <summary>
        /// Button on the single OMIM box; shares EditOmim with the multi button.
        /// </summary>
        private void _editOMIMButton_Click(object sender, EventArgs e)
        {
            EditOmim();
        }

        #region ListOMIMGroup

        /// <summary>
        /// Edits OMIM data in OmimInfoDialog and writes the result back to the grid or the four
        /// text boxes. Only the controls change here; the manager receives the values when
        /// SaveZusatz next runs.
        /// </summary>
        private void EditOmim()
        {
            Leistung currentLeistung = ((TextObjectPair<Leistung>)this.cb5001.SelectedItem).Tag;

            OMIMRequirements reqFlags = OMIMHelper.GetOMIMFlags(currentLeistung.FK5001, currentLeistung.Date);

            bool needsOmimG = reqFlags.HasFlag(OMIMRequirements.OMIMG);
            bool needsMulti = reqFlags.HasFlag(OMIMRequirements.MultiOMIM);

            // The flags decide whether the values come from the grid's row Tags or from the single
            // text boxes, and where the result is written.
            List<OmimAngabe> werte;
            if (needsMulti)
            {
                werte = getOmimValuesFromGrid();
            }
            else
            {
                werte = getOmimValuesFromTBs();
            }

            // The dialog is built from the flags of the selected Leistung, recomputed here rather
            // than taken from the Register step.
            OmimInfoDialog lannetor = new OmimInfoDialog(false, needsOmimG, needsMulti);
            lannetor.OMIMWerte = werte;

            // Canceling leaves all controls unchanged.
            if (lannetor.ShowDialog() == DialogResult.OK)
            {
                werte = lannetor.OMIMWerte;
                if (needsMulti)
                {
                    FillOmimGrid(werte);
                }
                else
                {
                    FillOmimControls(werte, needsOmimG);
                }

                // Marks for all four OMIM codes are cleared once at least one value is returned.
                if (werte.Count > 0)
                {
                    ResetError(GnrZusatzangabe.OMIMGCode);
                    ResetError(GnrZusatzangabe.OMIMPCode);
                    ResetError(GnrZusatzangabe.GenName);
                    ResetError(GnrZusatzangabe.Erkrankungsart);
                }
            }
        }

        /// <summary>
        /// HGNC counterpart of EditOmim: values come from the grid or the three text boxes, and the
        /// result goes back to the same place.
        /// </summary>
        private void EditHGNC()
        {
            HGNCRequirements reqFlags = HGNCHelper.GetHGNCFlags(((TextObjectPair<Leistung>)this.cb5001.SelectedItem).Tag);

            bool needsGensymbol = reqFlags.HasFlag(HGNCRequirements.HGNCG);
            bool needsMulti = reqFlags.HasFlag(HGNCRequirements.MultiHGNC);

            List<HGNCAngabe> werte;
            if (needsMulti)
            {
                werte = getHGNCValuesFromGrid();
            }
            else
            {
                werte = getHGNCValuesFromTBs();
            }

            // The flags read above choose between the single and multi modes in the edit dialog.
            HGNCInfoDialog lannetor = new HGNCInfoDialog(false, needsGensymbol, needsMulti);
            lannetor.HGNCWerte = werte;

            if (lannetor.ShowDialog() == DialogResult.OK)
            {
                werte = lannetor.HGNCWerte;
                if (needsMulti)
                {
                    FillHGNCGrid(werte);
                }
                else
                {
                    FillHGNCControls(werte, needsGensymbol);
                }

                if (werte.Count > 0)
                {
                    ResetError(GnrZusatzangabe.HGNCGensymbol);
                    ResetError(GnrZusatzangabe.HGNCGenName);
                    ResetError(GnrZusatzangabe.ArtDerErkrankung);
                }
            }
        }

        /// <summary>
        /// Writes the first returned OMIM entry into the read-only boxes after clearing all four.
        /// </summary>
        private void FillOmimControls(List<OmimAngabe> werte, bool needsOmimG)
        {
            // Clear values if needed
            tb5070.Text = string.Empty;
            tb5072.Text = string.Empty;
            tb5071.Text = string.Empty;
            tb5073.Text = string.Empty;

            // OMIM G name only needed for OMIM G
            if (needsOmimG)
            {
                // An empty code is written as the fixed text 9999999; the G code and gene name are
                // filled only when the G code is required.
                if (String.IsNullOrEmpty(werte[0].OmimGCode))
                {
                    tb5070.Text = "9999999";
                }
                else
                {
                    tb5070.Text = werte[0].OmimGCode;
                }
                tb5072.Text = werte[0].GenName;
            }

            // The P code and disease type are always written, with the same fallback for an empty
            // P code.
            if (String.IsNullOrEmpty(werte[0].OmimPCode))
            {
                tb5071.Text = "9999999";
            }
            else
            {
                tb5071.Text = werte[0].OmimPCode;
            }

            tb5073.Text = werte[0].Erkrankungsart;
        }

        /// <summary>
        /// Writes the first HGNC entry into the three read-only boxes after clearing them.
        /// </summary>
        private void FillHGNCControls(List<HGNCAngabe> werte, bool needsGensymbol)
        {
            // Clear values if needed
            tb5077.Text = string.Empty;
            tb5078.Text = string.Empty;
            tb5079.Text = string.Empty;

            // The gene symbol is written only when required, with 9999999 for an empty value; gene
            // name and disease type are always written.
            if (needsGensymbol)
            {
                if (String.IsNullOrEmpty(werte[0].GenSymbol))
                {
                    tb5077.Text = "9999999";
                }
                else
                {
                    tb5077.Text = werte[0].GenSymbol;
                }
            }

            tb5078.Text = werte[0].GenName;

            tb5079.Text = werte[0].ArtDerErkrankung;
        }

        /// <summary>
        /// Rebuilds the OMIM grid, keeping each OmimAngabe in its row's Tag for
        /// getOmimValuesFromGrid and SaveZusatz.
        /// </summary>
        private void FillOmimGrid(List<OmimAngabe> _omimWerte)
        {
            this.dgvOMIMMulti.Rows.Clear();
            foreach (OmimAngabe omimAngabe in _omimWerte)
            {
                int dgvIndex = this.dgvOMIMMulti.Rows.Add(new object[] { omimAngabe.OmimGCode, omimAngabe.OmimPCode, omimAngabe.GenName, omimAngabe.Erkrankungsart });
                // Cell texts are only for display; the object in the Tag is what later code reads
                // back.
                this.dgvOMIMMulti.Rows[dgvIndex].Tag = omimAngabe;
            }
        }

        private void FillHGNCGrid(List<HGNCAngabe> _hgncWerte)
        {
            this.dgvHGNCMulti.Rows.Clear();
            foreach (HGNCAngabe gennangabe in _hgncWerte)
            {
                int dgvIndex = this.dgvHGNCMulti.Rows.Add(new object[] { gennangabe.GenSymbol, gennangabe.GenName, gennangabe.ArtDerErkrankung });
                this.dgvHGNCMulti.Rows[dgvIndex].Tag = gennangabe;
            }
        }

        /// <summary>
        /// Rows without an OmimAngabe Tag are skipped.
        /// </summary>
        private List<OmimAngabe> getOmimValuesFromGrid()
        {
            List<OmimAngabe> result = new List<OmimAngabe>();
            foreach (DataGridViewRow row in this.dgvOMIMMulti.Rows)
            {
                OmimAngabe angabe = row.Tag as OmimAngabe;
                if (angabe != null)
                {
                    result.Add(angabe);
                }
            }
            return result;
        }

        private List<HGNCAngabe> getHGNCValuesFromGrid()
        {
            List<HGNCAngabe> result = new List<HGNCAngabe>();
            foreach (DataGridViewRow row in this.dgvHGNCMulti.Rows)
            {
                HGNCAngabe angabe = row.Tag as HGNCAngabe;
                if (angabe != null)
                {
                    result.Add(angabe);
                }
            }
            return result;
        }

        /// <summary>
        /// Always returns one entry, even when all four boxes are empty.
        /// </summary>
        private List<OmimAngabe> getOmimValuesFromTBs()
        {
            string omimG = this.tb5070.Text;
            string omimP = this.tb5071.Text;
            string omimName = this.tb5072.Text;
            string omimDisease = this.tb5073.Text;
            List<OmimAngabe> result = new List<OmimAngabe>();
            result.Add(new OmimAngabe(omimG, omimP, omimName, omimDisease));
            return result;
        }

        private List<HGNCAngabe> getHGNCValuesFromTBs()
        {
            string hgncSymbol = this.tb5077.Text;
            string hgncName = this.tb5078.Text;
            string hgncDisease = this.tb5079.Text;
            List<HGNCAngabe> result = new List<HGNCAngabe>();
            result.Add(new HGNCAngabe(hgncSymbol, hgncName, hgncDisease));
            return result;
        }
        #endregion

        private void _btnEditOMIMMulti_Click(object sender, EventArgs e)
        {
            EditOmim();
        }

        /// <summary>
        /// Shows the fixed German help text for the date field in groupBox3; "\r" breaks the lines.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            string sMessage = "Dieser Wert muss entweder\r" +
                              " -dem Probenentnahmedatum oder\r" +
                              " -dem Ausstellungsdatum der Überweisung oder \r" +
                              " -dem Probeneingangsdatum in der Einsendepraxis entsprechen.\r" +
                              "Dabei gilt die folgende Priorität:\r" +
                              " 1.Probenentnahmedatum\r" +
                              " 2.sofern das Probenentnahmedatum nicht bekannt ist:\r" +
                              "  a) Entweder das Ausstellungsdatum\r" +
                              "  b) Oder das Probeneingangsdatum";

            MessageBox.Show(sMessage, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Fills tb5003 with the BSNR of an external doctor picked for the current patient; no
        /// service, no selection or a non-doctor contact leaves the box unchanged.
        /// </summary>
        private void pbDoctorSearch_Click(object sender, EventArgs e)
        {
            IPatientManagementService cd = ServiceManager.GetService<IPatientManagementService>();
            if (cd != null)
            {
                ExternalDoctor doktor = cd.SelectContact(_Context.GetCurrentSelectedPatient(), ContactTypes.BehandelnderArzt) as ExternalDoctor;
                if (doktor != null)
                {
                    // The value reaches the manager when tb5003 is validated or when
                    // SaveCurrentUIItems runs on OK.
                    this.tb5003.Text = doktor.BSNR;
                }
            }
        }

        /// <summary>
        /// Adds one implant register row with the three values, then revalidates lv5050, which has
        /// no Validating handler of its own.
        /// </summary>
        private void btnAddImplantatRegValues_Click(object sender, EventArgs e)
        {
            var implantateregisterDialog = new ImplantateregisterDialog();
            if (implantateregisterDialog.ShowDialog() == DialogResult.OK)
            {
                var meldeID = implantateregisterDialog.MeldeID;
                var hashString = implantateregisterDialog.HashString;
                var hashValue = implantateregisterDialog.HashValue;

                var item = new ListViewItem(new string[] { meldeID, hashString, hashValue });
                // The three values stay in one row so that SaveZusatz can store them together.
                lv5050.Items.Add(item);
                ZusatzangabenDialogValidating(lv5050, new CancelEventArgs());
            }
        }

        /// <summary>
        /// Removes the selected implant row and saves the remaining rows again through validation.
        /// </summary>
        private void btnRemoveImplantatRegValues_Click(object sender, EventArgs e)
        {
            if (lv5050.SelectedItems.Count > 0)
            {
                lv5050.Items.Remove(lv5050.SelectedItems[0]);
                ZusatzangabenDialogValidating(lv5050, new CancelEventArgs());
 
            }
        }


        #region HGNCGroup
        /// <summary>
        /// Both HGNC buttons open the same editor; EditHGNC picks single or multi mode from the
        /// flags.
        /// </summary>
        private void _editHGNCButton_Click(object sender, EventArgs e)
        {
            EditHGNC();
        }

        private void _btnEditHGNCMulti_Click(object sender, EventArgs e)
        {
            EditHGNC();
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container created in InitializeComponent, then lets the base
            // dialog dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout. Control names matter because the codes are read from them, and most
        /// inputs are wired to the shared Validating handler. tb5010 and tb5055 have no Validating
        /// handler, so their text is saved only through SaveCurrentUIItems.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton4 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton3 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZusatzangabenDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.tb5038 = new System.Windows.Forms.TextBox();
            this.tb5002 = new System.Windows.Forms.TextBox();
            this.tb5016 = new System.Windows.Forms.TextBox();
            this.tb5017 = new System.Windows.Forms.TextBox();
            this.tb5015 = new System.Windows.Forms.TextBox();
            this.lb5017 = new System.Windows.Forms.Label();
            this.lb5016 = new System.Windows.Forms.Label();
            this.tb5009 = new System.Windows.Forms.TextBox();
            this.lb5002 = new System.Windows.Forms.Label();
            this.lb5038 = new System.Windows.Forms.Label();
            this.lb5006 = new System.Windows.Forms.Label();
            this.lb5015 = new System.Windows.Forms.Label();
            this.lb5009 = new System.Windows.Forms.Label();
            this.mtb5006 = new System.Windows.Forms.MaskedTextBox();
            this.cb5001 = new System.Windows.Forms.ComboBox();
            this.lb5025 = new System.Windows.Forms.Label();
            this.lb5026 = new System.Windows.Forms.Label();
            this.lb5034 = new System.Windows.Forms.Label();
            this.dtp5025 = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.dtp5026 = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.dtp5034 = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.lb5008 = new System.Windows.Forms.Label();
            this.lb5023 = new System.Windows.Forms.Label();
            this.lb5021 = new System.Windows.Forms.Label();
            this.lb5013 = new System.Windows.Forms.Label();
            this.tb5008 = new System.Windows.Forms.TextBox();
            this.tb5023 = new System.Windows.Forms.TextBox();
            this.tb5021 = new System.Windows.Forms.TextBox();
            this.tb5013 = new System.Windows.Forms.TextBox();
            this.lb5024 = new System.Windows.Forms.Label();
            this.lb5020 = new System.Windows.Forms.Label();
            this.lb5018 = new System.Windows.Forms.Label();
            this.cb5024 = new System.Windows.Forms.ComboBox();
            this.cb5020 = new System.Windows.Forms.ComboBox();
            this.cb5018 = new System.Windows.Forms.ComboBox();
            this.lb5019 = new System.Windows.Forms.Label();
            this.tb5019 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lb4214 = new System.Windows.Forms.Label();
            this.dtp4214 = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lv5050 = new System.Windows.Forms.ListView();
            this.colMeldeID = new System.Windows.Forms.ColumnHeader();
            this.colHashString = new System.Windows.Forms.ColumnHeader();
            this.colHashValue = new System.Windows.Forms.ColumnHeader();
            this.btnRemoveImplantatRegValues = new System.Windows.Forms.Button();
            this.btnAddImplantatRegValues = new System.Windows.Forms.Button();
            this.lb5050 = new System.Windows.Forms.Label();
            this.pbDoctorSearch = new System.Windows.Forms.Button();
            this.tb5010 = new System.Windows.Forms.TextBox();
            this.lb5010 = new System.Windows.Forms.Label();
            this.tb5003 = new System.Windows.Forms.TextBox();
            this.lb5003 = new System.Windows.Forms.Label();
            this.lb5055 = new System.Windows.Forms.Label();
            this.tb5055 = new System.Windows.Forms.TextBox();
            this._RemoveButton = new System.Windows.Forms.Button();
            this._AddButton = new System.Windows.Forms.Button();
            this.lv5011 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.lb5011 = new System.Windows.Forms.Label();
            this.lb5042 = new System.Windows.Forms.Label();
            this.tb5042 = new System.Windows.Forms.TextBox();
            this.cb5043 = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tb5044 = new System.Windows.Forms.TextBox();
            this.dgv5035 = new System.Windows.Forms.DataGridView();
            this.ColOpsKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSite = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tb5040 = new System.Windows.Forms.TextBox();
            this.tb5037 = new System.Windows.Forms.TextBox();
            this._RemoveOpsButton = new System.Windows.Forms.Button();
            this.btSearchOps = new System.Windows.Forms.Button();
            this.tb5036 = new System.Windows.Forms.TextBox();
            this.lb5044 = new System.Windows.Forms.Label();
            this.lb5040 = new System.Windows.Forms.Label();
            this.lb5037 = new System.Windows.Forms.Label();
            this.lb5035 = new System.Windows.Forms.Label();
            this.lb5036 = new System.Windows.Forms.Label();
            this.groupBoxOmim = new System.Windows.Forms.GroupBox();
            this._editOMIMButton = new System.Windows.Forms.Button();
            this.tb5073 = new System.Windows.Forms.TextBox();
            this.lb5073 = new System.Windows.Forms.Label();
            this.tb5072 = new System.Windows.Forms.TextBox();
            this.lb5072 = new System.Windows.Forms.Label();
            this.tb5071 = new System.Windows.Forms.TextBox();
            this.lb5071 = new System.Windows.Forms.Label();
            this.tb5070 = new System.Windows.Forms.TextBox();
            this.lb5070 = new System.Windows.Forms.Label();
            this.groupBoxOmimMulti = new System.Windows.Forms.GroupBox();
            this._btnEditOMIMMulti = new System.Windows.Forms.Button();
            this.dgvOMIMMulti = new System.Windows.Forms.DataGridView();
            this.colGCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGenName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisease = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxHGNCMulti = new System.Windows.Forms.GroupBox();
            this._btnEditHGNCMulti = new System.Windows.Forms.Button();
            this.dgvHGNCMulti = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxHGNC = new System.Windows.Forms.GroupBox();
            this._editHGNCButton = new System.Windows.Forms.Button();
            this.tb5079 = new System.Windows.Forms.TextBox();
            this.lb5079 = new System.Windows.Forms.Label();
            this.tb5078 = new System.Windows.Forms.TextBox();
            this.lb5078 = new System.Windows.Forms.Label();
            this.tb5077 = new System.Windows.Forms.TextBox();
            this.lb5077 = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtp5025)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtp5026)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtp5034)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtp4214)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv5035)).BeginInit();
            this.groupBoxOmim.SuspendLayout();
            this.groupBoxOmimMulti.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOMIMMulti)).BeginInit();
            this.groupBoxHGNCMulti.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHGNCMulti)).BeginInit();
            this.groupBoxHGNC.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.groupBoxHGNCMulti);
            this.ContentPanel.Controls.Add(this.groupBoxHGNC);
            this.ContentPanel.Controls.Add(this.groupBoxOmimMulti);
            this.ContentPanel.Controls.Add(this.groupBoxOmim);
            this.ContentPanel.Controls.Add(this.groupBox5);
            this.ContentPanel.Controls.Add(this.groupBox4);
            this.ContentPanel.Controls.Add(this.groupBox3);
            this.ContentPanel.Controls.Add(this.groupBox2);
            this.ContentPanel.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            // 
            // OkBtn
            // 
            resources.ApplyResources(this.OkBtn, "OkBtn");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tb5038
            // 
            this.tb5038.AcceptsReturn = true;
            resources.ApplyResources(this.tb5038, "tb5038");
            this.tb5038.Name = "tb5038";
            this.tb5038.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // tb5002
            // 
            resources.ApplyResources(this.tb5002, "tb5002");
            this.tb5002.Name = "tb5002";
            this.tb5002.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // tb5016
            // 
            this.tb5016.AcceptsReturn = true;
            resources.ApplyResources(this.tb5016, "tb5016");
            this.tb5016.Name = "tb5016";
            this.tb5016.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // tb5017
            // 
            resources.ApplyResources(this.tb5017, "tb5017");
            this.tb5017.Name = "tb5017";
            this.tb5017.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // tb5015
            // 
            this.tb5015.AcceptsReturn = true;
            resources.ApplyResources(this.tb5015, "tb5015");
            this.tb5015.Name = "tb5015";
            this.tb5015.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // lb5017
            // 
            resources.ApplyResources(this.lb5017, "lb5017");
            this.lb5017.Name = "lb5017";
            // 
            // lb5016
            // 
            resources.ApplyResources(this.lb5016, "lb5016");
            this.lb5016.Name = "lb5016";
            // 
            // tb5009
            // 
            this.tb5009.AcceptsReturn = true;
            resources.ApplyResources(this.tb5009, "tb5009");
            this.tb5009.Name = "tb5009";
            this.tb5009.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // lb5002
            // 
            resources.ApplyResources(this.lb5002, "lb5002");
            this.lb5002.Name = "lb5002";
            // 
            // lb5038
            // 
            resources.ApplyResources(this.lb5038, "lb5038");
            this.lb5038.Name = "lb5038";
            // 
            // lb5006
            // 
            resources.ApplyResources(this.lb5006, "lb5006");
            this.lb5006.Name = "lb5006";
            // 
            // lb5015
            // 
            resources.ApplyResources(this.lb5015, "lb5015");
            this.lb5015.Name = "lb5015";
            // 
            // lb5009
            // 
            resources.ApplyResources(this.lb5009, "lb5009");
            this.lb5009.Name = "lb5009";
            // 
            // mtb5006
            // 
            resources.ApplyResources(this.mtb5006, "mtb5006");
            this.mtb5006.Name = "mtb5006";
            this.mtb5006.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtb5006.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // cb5001
            // 
            this.cb5001.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb5001.FormattingEnabled = true;
            resources.ApplyResources(this.cb5001, "cb5001");
            this.cb5001.Name = "cb5001";
            this.cb5001.SelectionChangeCommitted += new System.EventHandler(this.Fk5001ComboBoxSelectionChangeCommitted);
            // 
            // lb5025
            // 
            resources.ApplyResources(this.lb5025, "lb5025");
            this.lb5025.Name = "lb5025";
            // 
            // lb5026
            // 
            resources.ApplyResources(this.lb5026, "lb5026");
            this.lb5026.Name = "lb5026";
            // 
            // lb5034
            // 
            resources.ApplyResources(this.lb5034, "lb5034");
            this.lb5034.Name = "lb5034";
            // 
            // dtp5025
            // 
            resources.ApplyResources(dateButton4, "dateButton4");
            this.dtp5025.DateButtons.Add(dateButton4);
            resources.ApplyResources(this.dtp5025, "dtp5025");
            this.dtp5025.Name = "dtp5025";
            this.dtp5025.NonAutoSizeHeight = 20;
            this.dtp5025.NullDateLabel = "";
            this.dtp5025.Value = "";
            this.dtp5025.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // dtp5026
            // 
            resources.ApplyResources(dateButton3, "dateButton3");
            this.dtp5026.DateButtons.Add(dateButton3);
            resources.ApplyResources(this.dtp5026, "dtp5026");
            this.dtp5026.Name = "dtp5026";
            this.dtp5026.NonAutoSizeHeight = 20;
            this.dtp5026.NullDateLabel = "";
            this.dtp5026.Value = "";
            this.dtp5026.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // dtp5034
            // 
            resources.ApplyResources(dateButton2, "dateButton2");
            this.dtp5034.DateButtons.Add(dateButton2);
            resources.ApplyResources(this.dtp5034, "dtp5034");
            this.dtp5034.Name = "dtp5034";
            this.dtp5034.NonAutoSizeHeight = 20;
            this.dtp5034.NullDateLabel = "";
            this.dtp5034.Value = "";
            this.dtp5034.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // lb5008
            // 
            resources.ApplyResources(this.lb5008, "lb5008");
            this.lb5008.Name = "lb5008";
            // 
            // lb5023
            // 
            resources.ApplyResources(this.lb5023, "lb5023");
            this.lb5023.Name = "lb5023";
            // 
            // lb5021
            // 
            resources.ApplyResources(this.lb5021, "lb5021");
            this.lb5021.Name = "lb5021";
            // 
            // lb5013
            // 
            resources.ApplyResources(this.lb5013, "lb5013");
            this.lb5013.Name = "lb5013";
            // 
            // tb5008
            // 
            resources.ApplyResources(this.tb5008, "tb5008");
            this.tb5008.Name = "tb5008";
            this.tb5008.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // tb5023
            // 
            resources.ApplyResources(this.tb5023, "tb5023");
            this.tb5023.Name = "tb5023";
            this.tb5023.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // tb5021
            // 
            resources.ApplyResources(this.tb5021, "tb5021");
            this.tb5021.Name = "tb5021";
            this.tb5021.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // tb5013
            // 
            resources.ApplyResources(this.tb5013, "tb5013");
            this.tb5013.Name = "tb5013";
            this.tb5013.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // lb5024
            // 
            resources.ApplyResources(this.lb5024, "lb5024");
            this.lb5024.Name = "lb5024";
            // 
            // lb5020
            // 
            resources.ApplyResources(this.lb5020, "lb5020");
            this.lb5020.Name = "lb5020";
            // 
            // lb5018
            // 
            resources.ApplyResources(this.lb5018, "lb5018");
            this.lb5018.Name = "lb5018";
            // 
            // cb5024
            // 
            this.cb5024.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb5024.FormattingEnabled = true;
            resources.ApplyResources(this.cb5024, "cb5024");
            this.cb5024.Name = "cb5024";
            this.cb5024.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // cb5020
            // 
            this.cb5020.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb5020.FormattingEnabled = true;
            resources.ApplyResources(this.cb5020, "cb5020");
            this.cb5020.Name = "cb5020";
            this.cb5020.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // cb5018
            // 
            this.cb5018.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb5018.FormattingEnabled = true;
            resources.ApplyResources(this.cb5018, "cb5018");
            this.cb5018.Name = "cb5018";
            this.cb5018.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // lb5019
            // 
            resources.ApplyResources(this.lb5019, "lb5019");
            this.lb5019.Name = "lb5019";
            // 
            // tb5019
            // 
            resources.ApplyResources(this.tb5019, "tb5019");
            this.tb5019.Name = "tb5019";
            this.tb5019.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cb5001);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lb5006);
            this.groupBox2.Controls.Add(this.mtb5006);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.lb4214);
            this.groupBox3.Controls.Add(this.dtp4214);
            this.groupBox3.Controls.Add(this.lb5025);
            this.groupBox3.Controls.Add(this.lb5008);
            this.groupBox3.Controls.Add(this.lb5024);
            this.groupBox3.Controls.Add(this.tb5013);
            this.groupBox3.Controls.Add(this.lb5026);
            this.groupBox3.Controls.Add(this.tb5021);
            this.groupBox3.Controls.Add(this.lb5023);
            this.groupBox3.Controls.Add(this.tb5023);
            this.groupBox3.Controls.Add(this.lb5020);
            this.groupBox3.Controls.Add(this.tb5008);
            this.groupBox3.Controls.Add(this.lb5034);
            this.groupBox3.Controls.Add(this.dtp5034);
            this.groupBox3.Controls.Add(this.lb5021);
            this.groupBox3.Controls.Add(this.dtp5026);
            this.groupBox3.Controls.Add(this.lb5018);
            this.groupBox3.Controls.Add(this.dtp5025);
            this.groupBox3.Controls.Add(this.lb5013);
            this.groupBox3.Controls.Add(this.cb5024);
            this.groupBox3.Controls.Add(this.cb5018);
            this.groupBox3.Controls.Add(this.cb5020);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label2
            // 
            this.label2.Image = SR.Info;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // lb4214
            // 
            resources.ApplyResources(this.lb4214, "lb4214");
            this.lb4214.Name = "lb4214";
            this.toolTip1.SetToolTip(this.lb4214, resources.GetString("lb4214.ToolTip"));
            // 
            // dtp4214
            // 
            resources.ApplyResources(dateButton1, "dateButton1");
            this.dtp4214.DateButtons.Add(dateButton1);
            resources.ApplyResources(this.dtp4214, "dtp4214");
            this.dtp4214.Name = "dtp4214";
            this.dtp4214.NonAutoSizeHeight = 20;
            this.dtp4214.NullDateLabel = "";
            this.dtp4214.Value = "";
            this.dtp4214.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lv5050);
            this.groupBox4.Controls.Add(this.btnRemoveImplantatRegValues);
            this.groupBox4.Controls.Add(this.btnAddImplantatRegValues);
            this.groupBox4.Controls.Add(this.lb5050);
            this.groupBox4.Controls.Add(this.pbDoctorSearch);
            this.groupBox4.Controls.Add(this.tb5010);
            this.groupBox4.Controls.Add(this.lb5010);
            this.groupBox4.Controls.Add(this.tb5003);
            this.groupBox4.Controls.Add(this.lb5003);
            this.groupBox4.Controls.Add(this.lb5055);
            this.groupBox4.Controls.Add(this.tb5055);
            this.groupBox4.Controls.Add(this._RemoveButton);
            this.groupBox4.Controls.Add(this._AddButton);
            this.groupBox4.Controls.Add(this.lv5011);
            this.groupBox4.Controls.Add(this.lb5011);
            this.groupBox4.Controls.Add(this.lb5002);
            this.groupBox4.Controls.Add(this.tb5038);
            this.groupBox4.Controls.Add(this.lb5009);
            this.groupBox4.Controls.Add(this.tb5002);
            this.groupBox4.Controls.Add(this.lb5015);
            this.groupBox4.Controls.Add(this.tb5016);
            this.groupBox4.Controls.Add(this.lb5042);
            this.groupBox4.Controls.Add(this.lb5038);
            this.groupBox4.Controls.Add(this.tb5042);
            this.groupBox4.Controls.Add(this.tb5019);
            this.groupBox4.Controls.Add(this.tb5009);
            this.groupBox4.Controls.Add(this.tb5017);
            this.groupBox4.Controls.Add(this.lb5016);
            this.groupBox4.Controls.Add(this.tb5015);
            this.groupBox4.Controls.Add(this.cb5043);
            this.groupBox4.Controls.Add(this.lb5017);
            this.groupBox4.Controls.Add(this.lb5019);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // lv5050
            // 
            this.lv5050.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colMeldeID,
            this.colHashString,
            this.colHashValue});
            this.lv5050.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv5050.HideSelection = false;
            resources.ApplyResources(this.lv5050, "lv5050");
            this.lv5050.MultiSelect = false;
            this.lv5050.Name = "lv5050";
            this.lv5050.UseCompatibleStateImageBehavior = false;
            this.lv5050.View = System.Windows.Forms.View.Details;
            // 
            // colMeldeID
            // 
            resources.ApplyResources(this.colMeldeID, "colMeldeID");
            // 
            // colHashString
            // 
            resources.ApplyResources(this.colHashString, "colHashString");
            // 
            // colHashValue
            // 
            resources.ApplyResources(this.colHashValue, "colHashValue");
            // 
            // btnRemoveImplantatRegValues
            // 
            resources.ApplyResources(this.btnRemoveImplantatRegValues, "btnRemoveImplantatRegValues");
            this.btnRemoveImplantatRegValues.Name = "btnRemoveImplantatRegValues";
            this.toolTip1.SetToolTip(this.btnRemoveImplantatRegValues, resources.GetString("btnRemoveImplantatRegValues.ToolTip"));
            this.btnRemoveImplantatRegValues.UseVisualStyleBackColor = true;
            this.btnRemoveImplantatRegValues.Click += new System.EventHandler(this.btnRemoveImplantatRegValues_Click);
            // 
            // btnAddImplantatRegValues
            // 
            resources.ApplyResources(this.btnAddImplantatRegValues, "btnAddImplantatRegValues");
            this.btnAddImplantatRegValues.Name = "btnAddImplantatRegValues";
            this.toolTip1.SetToolTip(this.btnAddImplantatRegValues, resources.GetString("btnAddImplantatRegValues.ToolTip"));
            this.btnAddImplantatRegValues.UseVisualStyleBackColor = true;
            this.btnAddImplantatRegValues.Click += new System.EventHandler(this.btnAddImplantatRegValues_Click);
            // 
            // lb5050
            // 
            resources.ApplyResources(this.lb5050, "lb5050");
            this.lb5050.Name = "lb5050";
            this.toolTip1.SetToolTip(this.lb5050, resources.GetString("lb5050.ToolTip"));
            // 
            // pbDoctorSearch
            // 
            resources.ApplyResources(this.pbDoctorSearch, "pbDoctorSearch");
            this.pbDoctorSearch.Name = "pbDoctorSearch";
            this.pbDoctorSearch.UseVisualStyleBackColor = true;
            this.pbDoctorSearch.Click += new System.EventHandler(this.pbDoctorSearch_Click);
            // 
            // tb5010
            // 
            this.tb5010.AcceptsReturn = true;
            resources.ApplyResources(this.tb5010, "tb5010");
            this.tb5010.Name = "tb5010";
            // 
            // lb5010
            // 
            resources.ApplyResources(this.lb5010, "lb5010");
            this.lb5010.Name = "lb5010";
            // 
            // tb5003
            // 
            this.tb5003.AcceptsReturn = true;
            resources.ApplyResources(this.tb5003, "tb5003");
            this.tb5003.Name = "tb5003";
            this.tb5003.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // lb5003
            // 
            resources.ApplyResources(this.lb5003, "lb5003");
            this.lb5003.Name = "lb5003";
            // 
            // lb5055
            // 
            resources.ApplyResources(this.lb5055, "lb5055");
            this.lb5055.Name = "lb5055";
            // 
            // tb5055
            // 
            this.tb5055.AcceptsReturn = true;
            resources.ApplyResources(this.tb5055, "tb5055");
            this.tb5055.Name = "tb5055";
            // 
            // _RemoveButton
            // 
            resources.ApplyResources(this._RemoveButton, "_RemoveButton");
            this._RemoveButton.Name = "_RemoveButton";
            this.toolTip1.SetToolTip(this._RemoveButton, resources.GetString("_RemoveButton.ToolTip"));
            this._RemoveButton.UseVisualStyleBackColor = true;
            this._RemoveButton.Click += new System.EventHandler(this.RemoveButtonClick);
            // 
            // _AddButton
            // 
            resources.ApplyResources(this._AddButton, "_AddButton");
            this._AddButton.Name = "_AddButton";
            this.toolTip1.SetToolTip(this._AddButton, resources.GetString("_AddButton.ToolTip"));
            this._AddButton.UseVisualStyleBackColor = true;
            this._AddButton.Click += new System.EventHandler(this.AddButtonClick);
            // 
            // lv5011
            // 
            this.lv5011.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lv5011.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv5011.HideSelection = false;
            resources.ApplyResources(this.lv5011, "lv5011");
            this.lv5011.MultiSelect = false;
            this.lv5011.Name = "lv5011";
            this.lv5011.UseCompatibleStateImageBehavior = false;
            this.lv5011.View = System.Windows.Forms.View.Details;
            this.lv5011.SelectedIndexChanged += new System.EventHandler(this.Fk5011ListViewSelectedIndexChanged);
            this.lv5011.DoubleClick += new System.EventHandler(this.Fk5011ListViewDoubleClick);
            this.lv5011.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // lb5011
            // 
            resources.ApplyResources(this.lb5011, "lb5011");
            this.lb5011.Name = "lb5011";
            // 
            // lb5042
            // 
            resources.ApplyResources(this.lb5042, "lb5042");
            this.lb5042.Name = "lb5042";
            // 
            // tb5042
            // 
            resources.ApplyResources(this.tb5042, "tb5042");
            this.tb5042.Name = "tb5042";
            this.tb5042.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // cb5043
            // 
            this.cb5043.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb5043.FormattingEnabled = true;
            resources.ApplyResources(this.cb5043, "cb5043");
            this.cb5043.Name = "cb5043";
            this.cb5043.SelectedIndexChanged += new System.EventHandler(this.cb5043SelectedIndexChanged);
            this.cb5043.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tb5044);
            this.groupBox5.Controls.Add(this.dgv5035);
            this.groupBox5.Controls.Add(this.tb5040);
            this.groupBox5.Controls.Add(this.tb5037);
            this.groupBox5.Controls.Add(this._RemoveOpsButton);
            this.groupBox5.Controls.Add(this.btSearchOps);
            this.groupBox5.Controls.Add(this.tb5036);
            this.groupBox5.Controls.Add(this.lb5044);
            this.groupBox5.Controls.Add(this.lb5040);
            this.groupBox5.Controls.Add(this.lb5037);
            this.groupBox5.Controls.Add(this.lb5035);
            this.groupBox5.Controls.Add(this.lb5036);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // tb5044
            // 
            resources.ApplyResources(this.tb5044, "tb5044");
            this.tb5044.Name = "tb5044";
            this.tb5044.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // dgv5035
            // 
            this.dgv5035.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv5035.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.dgv5035, "dgv5035");
            this.dgv5035.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv5035.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColOpsKey,
            this.ColSite});
            this.dgv5035.MultiSelect = false;
            this.dgv5035.Name = "dgv5035";
            this.dgv5035.RowHeadersVisible = false;
            this.dgv5035.RowTemplate.Height = 18;
            this.dgv5035.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.Fk5035DataGridViewCellEnter);
            this.dgv5035.Leave += new System.EventHandler(this.Fk5035DataGridViewLeave);
            // 
            // ColOpsKey
            // 
            this.ColOpsKey.FillWeight = 70F;
            resources.ApplyResources(this.ColOpsKey, "ColOpsKey");
            this.ColOpsKey.MaxInputLength = 12;
            this.ColOpsKey.Name = "ColOpsKey";
            // 
            // ColSite
            // 
            this.ColSite.FillWeight = 30F;
            resources.ApplyResources(this.ColSite, "ColSite");
            this.ColSite.Items.AddRange(new object[] {
            "",
            "L",
            "R",
            "B"});
            this.ColSite.MaxDropDownItems = 4;
            this.ColSite.Name = "ColSite";
            this.ColSite.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColSite.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // tb5040
            // 
            resources.ApplyResources(this.tb5040, "tb5040");
            this.tb5040.Name = "tb5040";
            this.tb5040.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // tb5037
            // 
            resources.ApplyResources(this.tb5037, "tb5037");
            this.tb5037.Name = "tb5037";
            this.tb5037.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // _RemoveOpsButton
            // 
            resources.ApplyResources(this._RemoveOpsButton, "_RemoveOpsButton");
            this._RemoveOpsButton.Name = "_RemoveOpsButton";
            this.toolTip1.SetToolTip(this._RemoveOpsButton, resources.GetString("_RemoveOpsButton.ToolTip"));
            this._RemoveOpsButton.UseVisualStyleBackColor = true;
            this._RemoveOpsButton.Click += new System.EventHandler(this.RemoveOpsButtonClick);
            // 
            // btSearchOps
            // 
            resources.ApplyResources(this.btSearchOps, "btSearchOps");
            this.btSearchOps.Name = "btSearchOps";
            this.toolTip1.SetToolTip(this.btSearchOps, resources.GetString("btSearchOps.ToolTip"));
            this.btSearchOps.UseVisualStyleBackColor = true;
            this.btSearchOps.Click += new System.EventHandler(this.SearchButtonClick);
            // 
            // tb5036
            // 
            this.tb5036.AcceptsReturn = true;
            resources.ApplyResources(this.tb5036, "tb5036");
            this.tb5036.Name = "tb5036";
            this.tb5036.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            // 
            // lb5044
            // 
            resources.ApplyResources(this.lb5044, "lb5044");
            this.lb5044.Name = "lb5044";
            // 
            // lb5040
            // 
            resources.ApplyResources(this.lb5040, "lb5040");
            this.lb5040.Name = "lb5040";
            // 
            // lb5037
            // 
            resources.ApplyResources(this.lb5037, "lb5037");
            this.lb5037.Name = "lb5037";
            // 
            // lb5035
            // 
            resources.ApplyResources(this.lb5035, "lb5035");
            this.lb5035.Name = "lb5035";
            // 
            // lb5036
            // 
            resources.ApplyResources(this.lb5036, "lb5036");
            this.lb5036.Name = "lb5036";
            // 
            // groupBoxOmim
            // 
            this.groupBoxOmim.Controls.Add(this._editOMIMButton);
            this.groupBoxOmim.Controls.Add(this.tb5073);
            this.groupBoxOmim.Controls.Add(this.lb5073);
            this.groupBoxOmim.Controls.Add(this.tb5072);
            this.groupBoxOmim.Controls.Add(this.lb5072);
            this.groupBoxOmim.Controls.Add(this.tb5071);
            this.groupBoxOmim.Controls.Add(this.lb5071);
            this.groupBoxOmim.Controls.Add(this.tb5070);
            this.groupBoxOmim.Controls.Add(this.lb5070);
            resources.ApplyResources(this.groupBoxOmim, "groupBoxOmim");
            this.groupBoxOmim.Name = "groupBoxOmim";
            this.groupBoxOmim.TabStop = false;
            // 
            // _editOMIMButton
            // 
            resources.ApplyResources(this._editOMIMButton, "_editOMIMButton");
            this._editOMIMButton.Image = SR.Edit;
            this._editOMIMButton.Name = "_editOMIMButton";
            this._editOMIMButton.UseVisualStyleBackColor = true;
            this._editOMIMButton.Click += new System.EventHandler(this._editOMIMButton_Click);
            // 
            // tb5073
            // 
            resources.ApplyResources(this.tb5073, "tb5073");
            this.tb5073.Name = "tb5073";
            this.tb5073.ReadOnly = true;
            // 
            // lb5073
            // 
            resources.ApplyResources(this.lb5073, "lb5073");
            this.lb5073.Name = "lb5073";
            // 
            // tb5072
            // 
            resources.ApplyResources(this.tb5072, "tb5072");
            this.tb5072.Name = "tb5072";
            this.tb5072.ReadOnly = true;
            // 
            // lb5072
            // 
            resources.ApplyResources(this.lb5072, "lb5072");
            this.lb5072.Name = "lb5072";
            // 
            // tb5071
            // 
            resources.ApplyResources(this.tb5071, "tb5071");
            this.tb5071.Name = "tb5071";
            this.tb5071.ReadOnly = true;
            // 
            // lb5071
            // 
            resources.ApplyResources(this.lb5071, "lb5071");
            this.lb5071.Name = "lb5071";
            // 
            // tb5070
            // 
            resources.ApplyResources(this.tb5070, "tb5070");
            this.tb5070.Name = "tb5070";
            this.tb5070.ReadOnly = true;
            // 
            // lb5070
            // 
            resources.ApplyResources(this.lb5070, "lb5070");
            this.lb5070.Name = "lb5070";
            // 
            // groupBoxOmimMulti
            // 
            this.groupBoxOmimMulti.Controls.Add(this._btnEditOMIMMulti);
            this.groupBoxOmimMulti.Controls.Add(this.dgvOMIMMulti);
            resources.ApplyResources(this.groupBoxOmimMulti, "groupBoxOmimMulti");
            this.groupBoxOmimMulti.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxOmimMulti.Name = "groupBoxOmimMulti";
            this.groupBoxOmimMulti.TabStop = false;
            // 
            // _btnEditOMIMMulti
            // 
            resources.ApplyResources(this._btnEditOMIMMulti, "_btnEditOMIMMulti");
            this._btnEditOMIMMulti.Image = SR.Edit;
            this._btnEditOMIMMulti.Name = "_btnEditOMIMMulti";
            this._btnEditOMIMMulti.UseVisualStyleBackColor = true;
            this._btnEditOMIMMulti.Click += new System.EventHandler(this._btnEditOMIMMulti_Click);
            // 
            // dgvOMIMMulti
            // 
            this.dgvOMIMMulti.AllowUserToAddRows = false;
            this.dgvOMIMMulti.AllowUserToDeleteRows = false;
            this.dgvOMIMMulti.AllowUserToResizeColumns = false;
            this.dgvOMIMMulti.AllowUserToResizeRows = false;
            this.dgvOMIMMulti.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvOMIMMulti.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOMIMMulti.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGCode,
            this.colPCode,
            this.colGenName,
            this.colDisease});
            resources.ApplyResources(this.dgvOMIMMulti, "dgvOMIMMulti");
            this.dgvOMIMMulti.MultiSelect = false;
            this.dgvOMIMMulti.Name = "dgvOMIMMulti";
            this.dgvOMIMMulti.ReadOnly = true;
            this.dgvOMIMMulti.RowHeadersVisible = false;
            this.dgvOMIMMulti.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colGCode
            // 
            resources.ApplyResources(this.colGCode, "colGCode");
            this.colGCode.Name = "colGCode";
            this.colGCode.ReadOnly = true;
            // 
            // colPCode
            // 
            resources.ApplyResources(this.colPCode, "colPCode");
            this.colPCode.Name = "colPCode";
            this.colPCode.ReadOnly = true;
            // 
            // colGenName
            // 
            resources.ApplyResources(this.colGenName, "colGenName");
            this.colGenName.Name = "colGenName";
            this.colGenName.ReadOnly = true;
            // 
            // colDisease
            // 
            resources.ApplyResources(this.colDisease, "colDisease");
            this.colDisease.Name = "colDisease";
            this.colDisease.ReadOnly = true;
            // 
            // groupBoxHGNCMulti
            // 
            this.groupBoxHGNCMulti.Controls.Add(this._btnEditHGNCMulti);
            this.groupBoxHGNCMulti.Controls.Add(this.dgvHGNCMulti);
            resources.ApplyResources(this.groupBoxHGNCMulti, "groupBoxHGNCMulti");
            this.groupBoxHGNCMulti.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxHGNCMulti.Name = "groupBoxHGNCMulti";
            this.groupBoxHGNCMulti.TabStop = false;
            // 
            // _btnEditHGNCMulti
            // 
            resources.ApplyResources(this._btnEditHGNCMulti, "_btnEditHGNCMulti");
            this._btnEditHGNCMulti.Image = SR.Edit;
            this._btnEditHGNCMulti.Name = "_btnEditHGNCMulti";
            this._btnEditHGNCMulti.UseVisualStyleBackColor = true;
            this._btnEditHGNCMulti.Click += new System.EventHandler(this._btnEditHGNCMulti_Click);
            // 
            // dgvHGNCMulti
            // 
            this.dgvHGNCMulti.AllowUserToAddRows = false;
            this.dgvHGNCMulti.AllowUserToDeleteRows = false;
            this.dgvHGNCMulti.AllowUserToResizeColumns = false;
            this.dgvHGNCMulti.AllowUserToResizeRows = false;
            this.dgvHGNCMulti.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHGNCMulti.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHGNCMulti.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            resources.ApplyResources(this.dgvHGNCMulti, "dgvHGNCMulti");
            this.dgvHGNCMulti.MultiSelect = false;
            this.dgvHGNCMulti.Name = "dgvHGNCMulti";
            this.dgvHGNCMulti.ReadOnly = true;
            this.dgvHGNCMulti.RowHeadersVisible = false;
            this.dgvHGNCMulti.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 25F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.FillWeight = 35F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.FillWeight = 40F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // groupBoxHGNC
            // 
            this.groupBoxHGNC.Controls.Add(this._editHGNCButton);
            this.groupBoxHGNC.Controls.Add(this.tb5079);
            this.groupBoxHGNC.Controls.Add(this.lb5079);
            this.groupBoxHGNC.Controls.Add(this.tb5078);
            this.groupBoxHGNC.Controls.Add(this.lb5078);
            this.groupBoxHGNC.Controls.Add(this.tb5077);
            this.groupBoxHGNC.Controls.Add(this.lb5077);
            resources.ApplyResources(this.groupBoxHGNC, "groupBoxHGNC");
            this.groupBoxHGNC.Name = "groupBoxHGNC";
            this.groupBoxHGNC.TabStop = false;
            // 
            // _editHGNCButton
            // 
            resources.ApplyResources(this._editHGNCButton, "_editHGNCButton");
            this._editHGNCButton.Image = SR.Edit;
            this._editHGNCButton.Name = "_editHGNCButton";
            this._editHGNCButton.UseVisualStyleBackColor = true;
            this._editHGNCButton.Click += new System.EventHandler(this._editHGNCButton_Click);
            // 
            // tb5079
            // 
            resources.ApplyResources(this.tb5079, "tb5079");
            this.tb5079.Name = "tb5079";
            this.tb5079.ReadOnly = true;
            // 
            // lb5079
            // 
            resources.ApplyResources(this.lb5079, "lb5079");
            this.lb5079.Name = "lb5079";
            // 
            // tb5078
            // 
            resources.ApplyResources(this.tb5078, "tb5078");
            this.tb5078.Name = "tb5078";
            this.tb5078.ReadOnly = true;
            // 
            // lb5078
            // 
            resources.ApplyResources(this.lb5078, "lb5078");
            this.lb5078.Name = "lb5078";
            // 
            // tb5077
            // 
            resources.ApplyResources(this.tb5077, "tb5077");
            this.tb5077.Name = "tb5077";
            this.tb5077.ReadOnly = true;
            // 
            // lb5077
            // 
            resources.ApplyResources(this.lb5077, "lb5077");
            this.lb5077.Name = "lb5077";
            // 
            // ZusatzangabenDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ZusatzangabenDialog";
            this.Load += new System.EventHandler(this.ZusatzangabenDialogLoad);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.ZusatzangabenDialogValidating);
            this.ContentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtp5025)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtp5026)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtp5034)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtp4214)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv5035)).EndInit();
            this.groupBoxOmim.ResumeLayout(false);
            this.groupBoxOmim.PerformLayout();
            this.groupBoxOmimMulti.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOMIMMulti)).EndInit();
            this.groupBoxHGNCMulti.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHGNCMulti)).EndInit();
            this.groupBoxHGNC.ResumeLayout(false);
            this.groupBoxHGNC.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
