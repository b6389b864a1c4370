/*
 * Edits the additional entries of several services in one dialog. The combobox cb5001 picks the
 * service, and every other control whose name ends in a code of GnrZusatzangabe is bound to that
 * code. When the user commits another service, the current controls are saved into a
 * LeistungsZusatzManager and checked for required and mandatory codes, for format and for time
 * order; only then does the manager switch to the new service and refill the controls. Each
 * Validating event saves one control again and repeats the checks, marking the matching labels
 * red. OK checks every service through a second manager and cancels with the first failing one
 * selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Common;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using System.Drawing;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    using Dorrezo.Evlerio.Beo.Leistungsvergabe.FormatVerifier;
    public partial class ZusatzangabenDialogGOAE : DialogBase
    {
        /// <summary>
        /// Source of the service list and of the catalog info per service number; set by ShowDialog
        /// and again by InitDialog.
        /// </summary>
        private IZusatzInfo _ZusatzInfo;
        private LeistungContext _Context;
        /// <summary>
        /// Holds the entries of the service now shown. It is rebuilt from the controls by
        /// SaveCurrentUIItems and read back by DisplayZusatz.
        /// </summary>
        private LeistungsZusatzManager _ZusatzManager = new LeistungsZusatzManager();

        /// <summary>
        /// The input control of the last field marked by SetError; FocusOnError moves the focus
        /// here, and ResetError clears it only when it points at the reset field.
        /// </summary>
        private Control _ErrorControl;
        private Color _ErrorColor = Color.Red;
        /// <summary>
        /// Input control and label per code, filled by RegisterCtrls. SetError, ResetError and the
        /// check methods read them with the indexer, so a code without an entry throws
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<GnrZusatzangabe, Control> _InputControls = new Dictionary<GnrZusatzangabe, Control>();
        private Dictionary<GnrZusatzangabe, Control> _ZusatzLabels = new Dictionary<GnrZusatzangabe, Control>();
        /// <summary>
        /// Codes that must be filled for whichever service is shown; built by
        /// RegisterRequiredZusaetze.
        /// </summary>
        private List<GnrZusatzangabe> _RequiredZusaetze;
        private ToolTip _ToolTips = new ToolTip();
        /// <summary>
        /// Services with a time-split check, passed in by ShowDialog; CheckUmuIsValid sorts this
        /// same list in place.
        /// </summary>
        private List<Leistung> _TTLeistungen;
        /// <summary>
        /// The time text that DisplayZusatz last loaded into mtb5006, or null; lets CheckUmuIsValid
        /// see that a stored time was cleared.
        /// </summary>
        private string _PriorUmuValue;
        private List<Leistung> _SavedLeistungen = null;

        /// <summary>
        /// Null until OK moves the shown service out of the combobox; after that it lists each
        /// service removed in this way.
        /// </summary>
        public List<Leistung> SavedLeistungen
        {
            get
            {
                return _SavedLeistungen;
            }
        }

        public ZusatzangabenDialogGOAE()
        {
            // Relabels the dialog's accept button with the save text from SR.
            InitializeComponent();
            ((Button)AcceptButton).Text = SR.ButtonSave;
        }

        /// <summary>
        /// LEISTUNGEN.FK5001.Leave
        /// Wenn eine Leistung in der LEISTUNGEN Combobox gewählt wird, wird geprüft ob die vorher gewählte Leistung korrekt befüllt wurde. Falls nicht, wird die Auswahl auf die Leistung zurückgesetzt, in welcher die letzten Zusatzangaben falsch gespeichert sind und eine Fehlermeldung angezeigt. 
        /// ANSONSTEN wird beim Wechsel in der Combobox geprüft, ob für die entsprechende Leistung Zusatzangaben vorgeschlagen werden sollen. 
        /// Falls ja, so werden diese in die entsprechenden Felder gefüllt. Bei Prüfung der GOÄ-Begründungsangaben (PflichtZusatzangaben) für die Leistung wird überprüft, ob vorausgewählte Zusatzangaben zur Leistung bzw. aufgrund des Vorschlages endsprechende vorhanden sind.
        /// </summary>
        private void Fk5001ComboBoxSelectionChangeCommitted(object sender, EventArgs e)
        {
            // The service the user just committed. cb5001.Tag still holds the item committed
            // before it, which is where the selection goes back to if the checks below fail.
            Leistung nextLeistung = (cb5001.SelectedItem as TextObjectPair<Leistung>).Tag;

            // Null only on the first call from InitDialog, when there is nothing to save or check
            // yet.
            if (_ZusatzManager.ManagedLeistung != null)
            {
                // The checks below read the manager and the controls, so the manager is first
                // rebuilt from what the controls now show.
                SaveCurrentUIItems();

                if (!CheckPflichtZusatzItems())
                {
                    MessageDialog.ShowError(this, SR.ZusatzLannetorMissingPflichtZusatz);
                    // Restores the earlier service in the combobox; the manager and the controls
                    // still belong to it, so the user's input stays on screen.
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
                    // Der Fehler wird vom eigentlichen Check gesetzt.
                    MessageDialog.ShowError(this, SR.ZusatzLannetorVerifyFailed);
                    cb5001.SelectedItem = cb5001.Tag;
                    return;
                }
            }

            // The manager switches only after all checks passed. CatalogInfo must fit the new
            // service, because VerifyZusatzItems depends on it.
            _ZusatzManager.ManagedLeistung = nextLeistung;
            _ZusatzManager.CatalogInfo = _ZusatzInfo.GetGnrInfo(nextLeistung.FK5001);

            cb5001.Tag = cb5001.SelectedItem;

            // Refills every bound control from the new service's entries, then checks the whole
            // form with no single sender, so nothing is saved again.
            IterateControls(this.DisplayZusatz);
            ValidateInput(null);
        }

        protected override void OnOkButtonClick(System.ComponentModel.CancelEventArgs e)
        {
            // Keeps the user's last edits before the loop, which reads each service through its
            // own manager rather than through the controls.
            this.SaveCurrentUIItems();

            // A separate manager keeps _ZusatzManager on the service that is shown. The overload
            // CheckPflichtZusatzItems(manager) reads data through FindFirstItem, changes no label
            // and so sets no marks.
            LeistungsZusatzManager manager = new LeistungsZusatzManager();
            object itemToSelect = null;
            int errCounter = 0;

            // The first mandatory or format failure stops the loop. Codes 3 and 4 do not stop it,
            // so a later service that fails one of the first two checks replaces them. Example: A
            // is shown and passes, B lacks a required code, so itemToSelect is B and errCounter is
            // 1.
            foreach (var item in cb5001.Items)
            {
                var leistung = (item as TextObjectPair<Leistung>).Tag;

                manager.ManagedLeistung = leistung;
                manager.CatalogInfo = _ZusatzInfo.GetGnrInfo(leistung.FK5001);

                if (!CheckPflichtZusatzItems(manager))
                {
                    itemToSelect = item;
                    errCounter = 1;
                    break;
                }

                if (!manager.VerifyZusatzItems())
                {
                    itemToSelect = item;
                    errCounter = 2;
                    break;
                }

                // CheckMengenangabe and CheckUmU read the selected combobox item and the controls,
                // not the service in the loop, so they give the same result on every pass and are
                // only recorded for the service on screen.
                if (item == cb5001.SelectedItem && !CheckMengenangabe())
                {
                    itemToSelect = item;
                    errCounter = 3;
                }
                else if (item == cb5001.SelectedItem && !CheckUmU())
                {
                    itemToSelect = item;
                    errCounter = 4;
                }
            }

            if (itemToSelect != null)
            {
                e.Cancel = true;

                // A failure on another service: when more than one service is listed, the shown
                // one is moved into SavedLeistungen and removed, then the failing one is selected
                // and committed by hand, as setting SelectedItem in code does not raise
                // SelectionChangeCommitted.
                if (cb5001.SelectedItem != itemToSelect)
                {
                    if (cb5001.Items.Count > 1)
                    {
                        if (SavedLeistungen == null)
                        {
                            _SavedLeistungen = new List<Leistung>();
                        }
                        _SavedLeistungen.Add((cb5001.SelectedItem as TextObjectPair<Leistung>).Tag);
                        cb5001.Items.Remove(cb5001.SelectedItem);
                    }

                    cb5001.SelectedItem = itemToSelect;
                    Fk5001ComboBoxSelectionChangeCommitted(this, new EventArgs());
                }
                else
                {
                    // The loop set no marks, so the checks run again on _ZusatzManager to colour
                    // the labels and record the field for FocusOnError.
                    if (errCounter == 1)
                    {
                        CheckPflichtZusatzItems();
                        _ZusatzManager.VerifyZusatzItems();
                        MarkVerifyErrors();
                        MessageDialog.ShowError(this, SR.ZusatzLannetorMissingPflichtZusatz);
                    }

                    if (errCounter == 2)
                    {
                        _ZusatzManager.VerifyZusatzItems();
                        MarkVerifyErrors();
                        MessageDialog.ShowError(this, SR.ZusatzLannetorVerifyFailed);
                    }

                    if (errCounter == 3)
                    {
                        MessageDialog.ShowError(this, SR.ZusatzMengenangabePairMissing);
                    }

                    if (errCounter == 4)
                    {
                        MessageDialog.ShowError(this, SR.ZusatzLannetorVerifyFailed);
                    }

                    this.FocusOnError();
                }
            }
            base.OnOkButtonClick(e);
        }

        /// <summary>
        /// Order matters: RegisterRequiredZusaetze and InitDialog read _ZusatzInfo, and the commit
        /// handler started by InitDialog reaches CheckUmU, which reads _TTLeistungen.
        /// </summary>
        internal DialogResult ShowDialog(IWin32Window owner, IZusatzInfo zusatzInfo, LeistungContext context, List<Leistung> tagtrennungsLeistungen)
        {
            _Context = context;
            _ZusatzInfo = zusatzInfo;

            _TTLeistungen = tagtrennungsLeistungen;
            // Required codes come from every service that has ReasonIsDuty and are checked for
            // whichever service is shown. Repeated calls keep adding to the same list; a code that
            // is already present is not added again.
            RegisterRequiredZusaetze();

            InitDialog(zusatzInfo);

            return base.ShowDialog(owner);
        }

        private void ZusatzangabenDialogGOAEValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Shared by the Validating events of the inputs, the list view and the form; the
            // sender decides which control is saved again.
            this.ValidateInput(sender as Control);
        }

        private void AddButtonClick(object sender, EventArgs e)
        {
            // Opens the cost dialog; on OK its label and cost become a two-column row, and the
            // list view is then validated so the manager takes the changed rows.
            SachkostenDialog sachKostenDialog = new SachkostenDialog();

            if (sachKostenDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ListViewItem item = new ListViewItem(new string[2] { sachKostenDialog.Bezeichner, sachKostenDialog.Kosten });
                lv5011.Items.Add(item);
                ZusatzangabenDialogGOAEValidating(lv5011, new System.ComponentModel.CancelEventArgs());
            }
            // Disposed by hand, since a form shown with ShowDialog is not disposed when it closes.
            sachKostenDialog.Dispose();
        }

        private void RemoveButtonClick(object sender, EventArgs e)
        {
            // MultiSelect is false in the designer, so at most the first selected row exists and
            // is removed.
            if (lv5011.SelectedItems.Count > 0)
            {
                lv5011.Items.Remove(lv5011.SelectedItems[0]);
                ZusatzangabenDialogGOAEValidating(lv5011, new System.ComponentModel.CancelEventArgs());
            }
        }

        private void Fk5011ListViewSelectedIndexChanged(object sender, EventArgs e)
        {
            // Remove is only enabled while a row is selected.
            _RemoveButton.Enabled = lv5011.SelectedItems.Count > 0;

            if (!_RemoveButton.Enabled)
            {
                // With no selection left, the focus goes back to the list view.
                lv5011.Focus();
            }
        }

        private void Fk5011ListViewDoubleClick(object sender, EventArgs e)
        {
            if (lv5011.SelectedItems.Count > 0)
            {
                // Opens the cost dialog with the row's two texts; on OK the row is overwritten and
                // the list view is validated again.
                var selItem = lv5011.SelectedItems[0];
                SachkostenDialog sachKostenDialog = new SachkostenDialog();
                if (sachKostenDialog.ShowDialog(selItem.SubItems[0].Text, selItem.SubItems[1].Text) == System.Windows.Forms.DialogResult.OK)
                {
                    selItem.SubItems[0].Text = sachKostenDialog.Bezeichner;
                    selItem.SubItems[1].Text = sachKostenDialog.Kosten;
                    ZusatzangabenDialogGOAEValidating(sender, new System.ComponentModel.CancelEventArgs());
                }
                sachKostenDialog.Dispose();
            }
        }

        private void ZusatzangabenDialogGOAELoad(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Pairs by position: row i shows the i-th entry of this control's code with the i-th
        /// Kosten entry, so the Kosten list needs at least as many entries as items. Clearing the
        /// rows also clears the selection, so Remove is turned off.
        /// </summary>
        private void DisplayZusatzSachkosten(ListView ctrl, List<LeistungsZusatz> items)
        {
            ctrl.Items.Clear();
            _RemoveButton.Enabled = false;

            List<LeistungsZusatz> zusatze = _ZusatzManager.FindAllItems(GnrZusatzangabe.Kosten);

            for (int i = 0; i < items.Count; i++)
            {
                string[] temp = new string[2] { items[i].Zusatztext, zusatze[i].Zusatztext };

                ctrl.Items.Add(new ListViewItem(temp));
            }
        }

        /// <summary>
        /// Replaces the list contents with one line per entry, in the sorted order given.
        /// </summary>
        private void DisplayListbox(ListBox ctrl, List<LeistungsZusatz> items)
        {
            ctrl.Items.Clear();

            for (int i = 0; i < items.Count; i++)
            {
                ctrl.Items.Add(items[i].Zusatztext);
            }
        }

        private void DisplayZusatzSelection(ComboBox ctrl, List<LeistungsZusatz> items)
        {
            if (items.Count == 0)
            {
                // Index 0 for all comboboxes has no valid data but is the empty entry for nothing selected.
                ctrl.SelectedIndex = 0;
                return;
            }

            // Picks the entry that exactly matches the first stored text; with no match,
            // FindStringExact gives -1 and Math.Max turns it into the empty entry 0.
            int idx = ctrl.FindStringExact(items[0].Zusatztext);

            ctrl.SelectedIndex = Math.Max(idx, 0);
        }

        /// <summary>
        /// Shows the first stored entry as a date. Text that cannot be read gives null, which is
        /// replaced by DBNull.Value because IsControlFilled tests for DBNull as the empty state.
        /// </summary>
        private void DisplayZusatzDate(Infragistics.Win.UltraWinSchedule.UltraCalendarCombo ctrl, List<LeistungsZusatz> items)
        {
            if (items.Count == 0)
            {
                ctrl.Value = DBNull.Value;
                return;
            }

            ctrl.Value = ConvertToDate(items[0].Zusatztext);

            if (ctrl.Value == null)
            {
                ctrl.Value = DBNull.Value;
            }
        }

        /// <summary>
        /// Each stored entry becomes its own line of the text box; with no entries the box is
        /// emptied.
        /// </summary>
        private void DisplayZusatzText(TextBox ctrl, List<LeistungsZusatz> items)
        {
            if (items.Count == 0)
            {
                ctrl.Text = "";
                return;
            }

            string[] s = new string[items.Count];
            for (int i = 0; i < items.Count; i++)
            {
                s[i] = items[i].Zusatztext;
            }

            ctrl.Lines = s;
        }

        /// <summary>
        /// OK is off while the dialog is built. With no services the method returns early, which
        /// leaves OK off and no control bound.
        /// </summary>
        private void InitDialog(IZusatzInfo zusatzInfo)
        {
            _ZusatzInfo = zusatzInfo;
            OkButtonEnabled = false;
            cb5001.Items.Clear();

            if (zusatzInfo.Leistungen.Count == 0)
            {
                return;
            }

            foreach (Leistung leistung in zusatzInfo.Leistungen)
            {
                cb5001.Items.Add(new TextObjectPair<Leistung>(leistung.FK5001, leistung));
            }

            cb5001.SelectedIndex = 0;

            // Binds the controls by name, then points the code Kosten at the list view and its
            // label, so checks and marks for Kosten use them as well.
            IterateControls(this.RegisterCtrls);
            this._InputControls[GnrZusatzangabe.Kosten] = this.lv5011;
            this._ZusatzLabels[GnrZusatzangabe.Kosten] = this.lb5011;

            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
            // handler is called directly to load the first service.
            Fk5001ComboBoxSelectionChangeCommitted(this, new EventArgs());

            OkButtonEnabled = true;
        }

        /// <summary>
        /// Collects the reason codes of every service with ReasonIsDuty, keeping one copy of each.
        /// These codes are then needed for every service, not only for the one they came from.
        /// </summary>
        private void RegisterRequiredZusaetze()
        {
            if (_RequiredZusaetze == null)
            {
                _RequiredZusaetze = new List<GnrZusatzangabe>(80);
            }

            foreach (Leistung leistung in _ZusatzInfo.Leistungen)
            {
                if (leistung.ReasonIsDuty)
                {
                    CatalogGnrInfo info = _ZusatzInfo.GetGnrInfo(leistung.FK5001) as CatalogGnrInfo;
                    var reasons = info.GetBegruendungZusatzangaben();

                    foreach (PflichtZusatzangabe reason in reasons)
                    {
                        if (!_RequiredZusaetze.Contains(reason.Code))
                        {
                            _RequiredZusaetze.Add(reason.Code);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sorts entries by GroupPosition in ascending order. Example: positions 3 and 1 give 1
        /// then 3. List.Sort is not stable, so entries with equal positions may come out in any
        /// order; a null entry throws.
        /// </summary>
        private static int CompareZusatzByPos(LeistungsZusatz x, LeistungsZusatz y)
        {
            if (x == null)
            {
                throw new ArgumentNullException("x");
            }
            if (y == null)
            {
                throw new ArgumentNullException("y");
            }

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
        /// Visits only the direct children of ContentPanel whose names start with "groupBox", and
        /// their direct children except buttons, so the Add and Remove buttons are never bound,
        /// saved or filled.
        /// </summary>
        private void IterateControls(Action<Control> action)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            foreach (Control ctrl in this.ContentPanel.Controls)
            {
                if (ctrl.Name.StartsWith("groupBox"))
                {
                    foreach (Control ctrlInsideGroupBox in ctrl.Controls)
                    {
                        if(ctrlInsideGroupBox is Button)
                        { continue; }

                        action(ctrlInsideGroupBox);
                    }
                }
            
            }
        }

        /// <summary>
        /// Controls without a code are ignored. A label goes to the label map, any other control to
        /// the input map; a later control with the same code replaces the earlier one.
        /// </summary>
        private void RegisterCtrls(Control ctrl)
        {
            GnrZusatzangabe code = GetZusatzangabeFromCtrl(ctrl);

            if (code == GnrZusatzangabe.Undefined)
            {
                return;
            }

            if (ctrl is Label)
            {
                _ZusatzLabels[code] = ctrl;
            }
            else
            {
                _InputControls[code] = ctrl;
            }
        }

        /// <summary>
        /// Takes the last four characters of a name longer than five. Example: "tb5002" gives
        /// "5002". Enum.Parse accepts a member name or a number, and a numeric string is taken even
        /// if no member has that value. Names of five characters or fewer, and text that cannot be
        /// parsed, give Undefined.
        /// </summary>
        private GnrZusatzangabe GetZusatzangabeFromCtrl(Control ctrl)
        {
            string name = ctrl.Name;
            string code;
            GnrZusatzangabe zusatzId;

            if (name.Length > 5)
            {
                code = name.Substring(name.Length - 4, 4);

                try
                {
                    zusatzId = (GnrZusatzangabe)Enum.Parse(typeof(GnrZusatzangabe), code);
                }
                catch (Exception)
                {
                    zusatzId = GnrZusatzangabe.Undefined;
                }
            }
            else
            {
                return GnrZusatzangabe.Undefined;
            }

            return zusatzId;
        }

        /// <summary>
        /// Two rules for the shown service, read from the controls. Every code from the required
        /// list must be filled, and at least one of the catalog's mandatory codes must be filled.
        /// Example: mandatory codes A and B with only B filled passes, and both labels are reset.
        /// </summary>
        private bool CheckPflichtZusatzItems()
        {
            bool foundValue = false;
            // Runs first, so its marks come before the group's: a code in both lists ends up
            // showing the group's state, while the result still carries the required-list check.
            bool requiredZusaetzeResult = CheckRequiredZusaetze();
            ICatalogGnrInfo gnrInfo = _ZusatzInfo.GetGnrInfo(_ZusatzManager.ManagedLeistung.FK5001);

            if (gnrInfo.ExistsPflichtZusatzangabe)
            {
                var pflichtZusaetze = new List<PflichtZusatzangabe>(gnrInfo.GetPflichtZusatzangaben());

                foreach (PflichtZusatzangabe pflichtZusatz in pflichtZusaetze)
                {
                    Control input = _InputControls[pflichtZusatz.Code];

                    if (this.IsControlFilled(input))
                    {
                        foundValue = true;
                        break;
                    }
                }

                foreach (PflichtZusatzangabe pflichtZusatz in pflichtZusaetze)
                {
                    if (!foundValue)
                    {
                        SetError(pflichtZusatz.Code, null);
                    }
                    else
                    {
                        ResetError(pflichtZusatz.Code);
                    }
                }

                return foundValue && requiredZusaetzeResult;
            }

            return requiredZusaetzeResult;
        }

        /// <summary>
        /// Same rules as the overload without arguments, but read from the manager's entries and
        /// with no labels changed. A service with mandatory codes and no entries fails at once.
        /// </summary>
        private bool CheckPflichtZusatzItems(LeistungsZusatzManager zusatzManager)
        {
            bool foundValue = false;
            bool requiredZusaetzeResult = CheckRequiredZusaetze(zusatzManager);
            ICatalogGnrInfo gnrInfo = _ZusatzInfo.GetGnrInfo(zusatzManager.ManagedLeistung.FK5001);

            if (gnrInfo.ExistsPflichtZusatzangabe)
            {
                if (zusatzManager.ManagedLeistung.Zusatzangaben.Count == 0)
                {
                    return false;
                }

                var pflichtZusaetze = new List<PflichtZusatzangabe>(gnrInfo.GetPflichtZusatzangaben());

                foreach (PflichtZusatzangabe pflichtZusatz in pflichtZusaetze)
                {
                    if (zusatzManager.FindFirstItem(pflichtZusatz.Code) != null)
                    {
                        foundValue = true;
                        break;
                    }
                }

                return foundValue && requiredZusaetzeResult;
            }

            return requiredZusaetzeResult;
        }

        /// <summary>
        /// Marks each empty required field and clears the mark on each filled one. The loop checks
        /// every code, so all empty fields are marked, not only the first.
        /// </summary>
        private bool CheckRequiredZusaetze()
        {
            bool result = true;

            foreach (GnrZusatzangabe requiredZusatz in _RequiredZusaetze)
            {
                Control input = _InputControls[requiredZusatz];

                if (this.IsControlFilled(input))
                {
                    ResetError(requiredZusatz);
                }
                else
                {
                    SetError(requiredZusatz, null);
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Fewer stored entries than required codes cannot cover them all, so this fails without a
        /// lookup. Example: three required codes and two entries returns false.
        /// </summary>
        private bool CheckRequiredZusaetze(LeistungsZusatzManager zusatzManager)
        {
            if (zusatzManager.ManagedLeistung.Zusatzangaben.Count < _RequiredZusaetze.Count)
            {
                return false;
            }

            foreach (GnrZusatzangabe requiredZusatz in _RequiredZusaetze)
            {
                if (zusatzManager.FindFirstItem(requiredZusatz) == null)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Empty means: no rows in a list view or list box, the empty entry 0 in a combobox, DBNull
        /// in the calendar, at most one row in a grid, otherwise no text. A MaskedTextBox ends up
        /// at the text test; with TextMaskFormat ExcludePromptAndLiterals a blank mask has no text.
        /// </summary>
        private bool IsControlFilled(Control ctrl)
        {
            if (ctrl is ListView)
            {
                return (ctrl as ListView).Items.Count > 0;
            }
            if (ctrl is ComboBox)
            {
                return (ctrl as ComboBox).SelectedIndex > 0;
            }
            if (ctrl is Infragistics.Win.UltraWinSchedule.UltraCalendarCombo)
            {
                return (ctrl as Infragistics.Win.UltraWinSchedule.UltraCalendarCombo).Value != DBNull.Value;
            }
            if (ctrl is ListBox)
            {
                return (ctrl as ListBox).Items.Count > 0;
            }
            if (ctrl is DataGridView)
            {
                return (ctrl as DataGridView).Rows.Count > 1;
            }

            return ctrl.Text.Length > 0;
        }

        /// <summary>
        /// Labels only have their mark cleared. Inputs get the entries of their code, sorted by
        /// GroupPosition, in the form that suits the control type.
        /// </summary>
        private void DisplayZusatz(Control ctrl)
        {
            GnrZusatzangabe code = GetZusatzangabeFromCtrl(ctrl);

            if (code == GnrZusatzangabe.Undefined)
            {
                return;
            }

            if (ctrl is Label)
            {
                this.ResetError(code);
                return;
            }

            var zusaetze = _ZusatzManager.FindAllItems(code);

            if (zusaetze.Count > 0)
            {
                zusaetze.Sort(new Comparison<LeistungsZusatz>(CompareZusatzByPos));
            }

            try
            {
                if (ctrl is TextBox)
                {
                    this.DisplayZusatzText(ctrl as TextBox, zusaetze);
                }
                else if (ctrl is Infragistics.Win.UltraWinSchedule.UltraCalendarCombo)
                {
                    this.DisplayZusatzDate(ctrl as Infragistics.Win.UltraWinSchedule.UltraCalendarCombo, zusaetze);
                }
                else if (ctrl is ComboBox && ctrl != cb5001)
                {
                    this.DisplayZusatzSelection(ctrl as ComboBox, zusaetze);
                }
                else
                {
                    // MaskedTextBox does not derive from TextBox, so it lands here. For mtb5006
                    // the loaded text is also kept in _PriorUmuValue, or null when nothing is
                    // stored.
                    if (ctrl is MaskedTextBox)
                    {
                        (ctrl as MaskedTextBox).Clear();

                        if (ctrl == mtb5006)
                        {
                            _PriorUmuValue = null;
                        }

                        if (zusaetze.Count > 0)
                        {
                            (ctrl as MaskedTextBox).Text = zusaetze[0].Zusatztext;

                            if (ctrl == mtb5006)
                            {
                                _PriorUmuValue = zusaetze[0].Zusatztext;
                            }
                        }
                    }

                    if (ctrl is ListView)
                    {
                        this.DisplayZusatzSachkosten(ctrl as ListView, zusaetze);
                    }

                    if (ctrl is ListBox)
                    {
                        this.DisplayListbox(ctrl as ListBox, zusaetze);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The reverse of DisplayZusatz: writes one control's value into the manager. Empty values
        /// add nothing, so after SaveCurrentUIItems an empty field has no entry.
        /// </summary>
        private void SaveZusatz(Control ctrl)
        {
            if (ctrl is Label)
            {
                return;
            }

            GnrZusatzangabe code = GetZusatzangabeFromCtrl(ctrl);

            if (code == GnrZusatzangabe.Undefined)
            {
                return;
            }

            // The whole text, line breaks included, is added as a single entry, while
            // DisplayZusatzText shows each stored entry as its own line.
            if (ctrl is TextBox)
            {
                string input = (ctrl as TextBox).Text;

                if (input.Length > 0)
                {
                    _ZusatzManager.AddItem(code, input);
                }
            }

            else if (ctrl is Infragistics.Win.UltraWinSchedule.UltraCalendarCombo)
            {
                var combo = ctrl as Infragistics.Win.UltraWinSchedule.UltraCalendarCombo;

                if (combo.Value is DateTime)
                {
                    _ZusatzManager.AddOrReplaceItem(code, ConvertToText((DateTime)combo.Value));
                }
            }

            else if (ctrl is ComboBox && ctrl != cb5001)
            {
                ComboBox combo = ctrl as ComboBox;

                if (combo.SelectedIndex > 0)
                {
                    _ZusatzManager.AddOrReplaceItem(code, combo.Items[combo.SelectedIndex].ToString());
                }
            }

            else
            {
                if (ctrl is MaskedTextBox)
                {
                    MaskedTextBox mtb = ctrl as MaskedTextBox;

                    if (mtb.Text.Length > 0)
                    {
                        _ZusatzManager.AddOrReplaceItem(code, mtb.Text);
                    }
                }

                // Each row adds its label and cost through AddSachMaterialKosten, which is why
                // ValidateInput deletes both related codes before it saves the list view.
                if (ctrl is ListView)
                {
                    ListView list = ctrl as ListView;

                    for (int i = 0; i < list.Items.Count; i++)
                    {
                        _ZusatzManager.AddSachMaterialKosten(list.Items[i].SubItems[0].Text, list.Items[i].SubItems[1].Text);
                    }
                }

                if (ctrl is ListBox)
                {
                    ListBox list = ctrl as ListBox;

                    foreach (object item in list.Items)
                    {
                        _ZusatzManager.AddItem(code, item.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Starts from an empty set so the manager only holds what the controls show now.
        /// </summary>
        private void SaveCurrentUIItems()
        {
            _ZusatzManager.ClearAllItems();
            this.IterateControls(this.SaveZusatz);
        }

        /// <summary>
        /// Reads the results of the last VerifyZusatzItems call, so it must run after one. Results
        /// without a code have no label and are skipped.
        /// </summary>
        private void MarkVerifyErrors()
        {
            VerifierResult[] verifyResults = _ZusatzManager.GetResultsFromLastVerifyCall();

            foreach (var verifyResult in verifyResults)
            {
                if (verifyResult.Zusatzangabe != GnrZusatzangabe.Undefined)
                {
                    SetError(verifyResult.Zusatzangabe, verifyResult.VerifyHint);
                }
            }
        }

        /// <summary>
        /// Clears every mark, then saves again only the sender's code after deleting its old
        /// entries. The mandatory check comes next; CheckUmU runs only if the format check passed,
        /// so a time error never hides a format error.
        /// </summary>
        private void ValidateInput(Control sender)
        {
            foreach (KeyValuePair<GnrZusatzangabe, Control> kp in _ZusatzLabels)
            {
                ResetError(kp.Key);
            }

            this.CheckMengenangabe();

            if (sender != null)
            {
                GnrZusatzangabe code = GetZusatzangabeFromCtrl(sender);

                _ZusatzManager.DeleteItemsWith(code);

                if (code == GnrZusatzangabe.Sachkostenbezeichnung)
                {
                    _ZusatzManager.DeleteItemsWith(GnrZusatzangabe.Kosten);
                }

                SaveZusatz(sender);
            }

            CheckPflichtZusatzItems();

            if (!_ZusatzManager.VerifyZusatzItems())
            {
                MarkVerifyErrors();
            }
            else
            {
                CheckUmU();
            }
        }

        /// <summary>
        /// Expects day, month and year as two, two and four digits. Text not eight long gives null;
        /// so do non-digits (FormatException) and impossible values such as month 13
        /// (ArgumentOutOfRangeException).
        /// </summary>
        private DateTime? ConvertToDate(string text)
        {
            if (text.Length != 8)
            {
                return null;
            }

            try
            {
                return new DateTime(
                    Convert.ToInt32(text.Substring(4, 4)),
                    Convert.ToInt32(text.Substring(2, 2)),
                    Convert.ToInt32(text.Substring(0, 2)));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Day and month are padded to two digits, the year is not, so a year below 1000 gives
        /// fewer than eight characters, which ConvertToDate turns down.
        /// </summary>
        private string ConvertToText(DateTime dt)
        {
            return dt.Day.ToString().PadLeft(2, '0') + dt.Month.ToString().PadLeft(2, '0') + dt.Year.ToString();
        }

        private bool CheckMengenangabe()
        {
            return true;
        }

        private bool CheckUmU()
        {
            // Only services in the time-split list are checked, matched by LeistungId; for the
            // others this returns true and leaves the mark alone.
            Leistung currentLeistung = (cb5001.SelectedItem as TextObjectPair<Leistung>).Tag;

            if (currentLeistung != null && LeistungHelper.ContainsLeistungId(_TTLeistungen, currentLeistung.LeistungId))
            {
                string errMsg = null;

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

        private bool CheckUmuIsValid(Leistung currentLeistung, string umuText, out string errMsg)
        {
            errMsg = string.Empty;

            // Sorting by visit id puts the list in time order, so the entries before and after the
            // current one are its neighbours.
            _TTLeistungen.Sort(LeistungHelper.CompareLeistungByPatientVisitId);
            int index = LeistungHelper.GetIndexOfLeistung(_TTLeistungen, currentLeistung.LeistungId);

            Leistung previousLeistung = null;
            Leistung nextLeistung = null;

            if (index > 0)
            {
                previousLeistung = _TTLeistungen[index - 1];
            }
            if (_TTLeistungen.Count > (index + 1))
            {
                nextLeistung = _TTLeistungen[index + 1];
            }

            // A missing neighbour (null) gives no time, so that side sets no limit.
            DateTime? lastTime = TagtrennungHelper.GetUmUAsDateTimeFromZusatz(previousLeistung);
            DateTime? nextTime = TagtrennungHelper.GetUmUAsDateTimeFromZusatz(nextLeistung);

            if (currentLeistung.IsTagtrennungsLeistung)
            {
                if (string.IsNullOrEmpty(umuText))
                {
                    errMsg = SR.ZusatzTTUmUMissing;
                    return false;
                }

                DateTime currentTime = TagtrennungHelper.CreateDateTimeFromTimeString(umuText);

                // && binds tighter than ||: the time fails when it is not after the previous one
                // or not before the next one. Example: 10:00 before and 12:00 after; 10:00 fails
                // and the message names 10:01 to 11:59.
                if (lastTime.HasValue && currentTime <= lastTime || nextTime.HasValue && currentTime >= nextTime)
                {
                    if (lastTime.HasValue && !nextTime.HasValue)
                    {
                        errMsg = string.Format(SR.ZusatzTTEndTimeError, lastTime.Value.AddMinutes(1).ToString("t"));
                    }
                    else if (!lastTime.HasValue && nextTime.HasValue)
                    {
                        errMsg = string.Format(SR.ZusatzTTStartTimeError, nextTime.Value.AddMinutes(-1).ToString("t"));
                    }
                    else
                    {
                        // Reached only when both neighbours have times, since the outer condition
                        // needs at least one and the two branches above handle one missing side.
                        errMsg = string.Format(SR.ZusatzTTTimeError, lastTime.Value.AddMinutes(1).ToString("t"), nextTime.Value.AddMinutes(-1).ToString("t"));
                    }
                    return false;
                }
            }
            else
            {
                // Wenn vorher der Wert gesetzt wurde und jetzt nichts mehr drin steht, ist das ein Fehler.
                if (!string.IsNullOrEmpty(_PriorUmuValue) && string.IsNullOrEmpty(umuText))
                {
                    errMsg = SR.ZusatzTTUmUMissing;
                    return false;
                }

                // A service without a time split may have no time, but an entered one must come
                // before the next service's time; the previous one is not checked.
                if (!string.IsNullOrEmpty(umuText) && nextTime.HasValue && TagtrennungHelper.CreateDateTimeFromTimeString(umuText) >= nextTime.Value)
                {
                    errMsg = string.Format(SR.ZusatzTTStartTimeError, nextTime.Value.AddMinutes(-1).ToString("t"));
                    return false;
                }
            }

            return true;
        }

        private void SetError(GnrZusatzangabe gnrZusatzangabe, string toolTipText)
        {
            // Marks the label red. A null text keeps any tooltip already set, and the field
            // becomes the target of FocusOnError, so the last SetError call wins.
            Control lbl = _ZusatzLabels[gnrZusatzangabe];
            lbl.ForeColor = _ErrorColor;
            if (toolTipText != null)
            {
                _ToolTips.SetToolTip(lbl, toolTipText);
            }

            _ErrorControl = _InputControls[gnrZusatzangabe];
        }

        private void ResetError(GnrZusatzangabe gnrZusatzangabe)
        {
            // Restores the label to the form's colour and clears its tooltip. The focus target is
            // cleared only when it is this field, so a mark on another field stays in place.
            Control lbl = _ZusatzLabels[gnrZusatzangabe];

            lbl.ForeColor = this.ForeColor;
            _ToolTips.SetToolTip(lbl, string.Empty);

            Control input = _InputControls[gnrZusatzangabe];

            if (_ErrorControl == input)
            {
                _ErrorControl = null;
            }
        }

        private void FocusOnError()
        {
            if (_ErrorControl != null)
            {
                _ErrorControl.Focus();
            }
        }
    }
}
