/*
 * Shows an options dialog in one of two modes and copies the chosen settings into properties for
 * the caller. The barcode overload hides everything except the template choice and shrinks the
 * window. The physician-letter overload loads the user's stored settings, builds a reorderable
 * list of record entry types and resolves default recipients. Both overloads fill the template
 * combo box through FillTemplateData, which needs _Patient to be assigned first. On OK or Cancel,
 * SetExternalVars reads the controls into the properties. Changed is set by user edits in the
 * handlers, and suppressed while _SetByPrg is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Text.Search
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    public partial class TextOptions : DialogBase
    {
        /// <summary>
        /// Needed by FillTemplateData to look up the care provider, and by the contact search as
        /// the patient to select for; each ShowDialog overload assigns it before either can run.
        /// </summary>
        Patient _Patient;
        /// <summary>
        /// Picks which branch SetExternalVars takes and whether OnOkButtonClick checks for a
        /// recipient.
        /// </summary>
        TextType _TextType;
        /// <summary>
        /// While true, the CheckedChanged and template-selection handlers leave Changed alone, so
        /// programmatic control setup is not counted as a user edit.
        /// </summary>
        bool _SetByPrg;

        /// <summary>
        /// Filled by SetExternalVars from the list view, top to bottom, in physician-letter mode
        /// only.
        /// </summary>
        internal List<EntryType> PatientRecordEntryOrder
        {
            get;set;
        }

        internal bool Duplicate
        {
            get; set;
        }

        internal bool CopyToPatient
        {
            get;set;
        }

        internal bool DateBeforeEntry
        {
            get;set;
        }

        internal bool DateInParenthesis
        {
            get; set;
        }

        /// <summary>
        /// Taken from the stored user setting, or "Verteiler:" if none is stored; no control on the
        /// form edits it.
        /// </summary>
        internal string InformationTo
        {
            get;set;
        }

        internal bool EntryDirectlyAfterHeadline
        {
            get;set;
        }

        internal bool ETBold
        {
            get; set;
        }

        internal bool ETItalic
        {
            get; set;
        }

        internal bool ETUnderlined
        {
            get; set;
        }

        internal bool LaborWithNormValues
        {
            get; set;
        }

        /// <summary>
        /// Null when no recipient is chosen, because SetAddressee stores null in tbContacts.Tag for
        /// an empty list.
        /// </summary>
        internal List<Contact> SelectedAddressees
        {
            get;set;
        }

        /// <summary>
        /// Set only when the combo's selected value is a HeaderFooterTemplate; otherwise it keeps
        /// its earlier value.
        /// </summary>
        internal HeaderFooterTemplate SelectedHFTemplate
        {
            get; set;
        }

        /// <summary>
        /// Set to true by user changes to checkboxes, template, order or recipients; nothing in
        /// this class resets it.
        /// </summary>
        public bool Changed 
        {
            get; set;
        }

        /// <summary>
        /// Standard-Konstruktor
        /// </summary>
        public TextOptions()
        {
            InitializeComponent();

            _SetByPrg = false;

            // Created once here; SetExternalVars only appends to it.
            this.PatientRecordEntryOrder = new List<EntryType>();

            this.pbContactSearch.Image = SR.SearchDoctor_Small.ToBitmap();
            this.pbEraseContacts.Image = SR.Erase;
        }

        /// <summary>
        /// Übergabe der Werte vom Dialog
        /// </summary>
        private void SetExternalVars()
        {
            // Only the two shown modes are handled; any other text type leaves every property
            // untouched.
            switch (_TextType)
            {
                case TextType.BarCode:
                    // The `is` test is already false for null, so a missing or non-template
                    // selection leaves SelectedHFTemplate unchanged.
                    if (this.cmbTemplates.SelectedValue != null &&
                        this.cmbTemplates.SelectedValue is HeaderFooterTemplate)
                    {
                        this.SelectedHFTemplate = this.cmbTemplates.SelectedValue as HeaderFooterTemplate;
                    } 
                    break;
                case TextType.Arztbrief:
                    // Karteikartenordnung PLB/LM etc.
                    foreach (ListViewItem item in lvPatientRecordOrder.Items)
                    {
                        // Each item's Tag holds the EntryType that was stored when the list was
                        // built or an item was moved, so the order of the list view becomes the
                        // output order.
                        this.PatientRecordEntryOrder.Add((EntryType)item.Tag);
                    }

                    // Duplikat
                    this.Duplicate = cbDuplicate.Checked;

                    // Patient Kopie
                    this.CopyToPatient = cbCopyToPatient.Checked;

                    // Datum vor Eintrag
                    this.DateBeforeEntry = cbDateBeforeEntry.Checked;

                    // Datum in Klammern
                    this.DateInParenthesis = cbDateInParenthesis.Checked;

                    // Eintrag direkt nach Überschrift
                    this.EntryDirectlyAfterHeadline = cbEntryDirectlyAfterHeadline.Checked;
                    
                    // Schrift Bold
                    this.ETBold = cbETBold.Checked;
                    
                    // Schrift kursiv
                    this.ETItalic = cbETItalic.Checked;
                    
                    // Schrift unterstrichen
                    this.ETUnderlined = cbETUnderlined.Checked;

                    this.LaborWithNormValues = cbLaborWithNormValues.Checked;

                    // Either the list built by SetAddressee or the contact search, or null after
                    // the recipients were erased or none were found.
                    this.SelectedAddressees = tbContacts.Tag as List<Contact>;

                    if (cmbTemplates.SelectedValue != null && cmbTemplates.SelectedValue is HeaderFooterTemplate)
                    {
                        this.SelectedHFTemplate = cmbTemplates.SelectedValue as HeaderFooterTemplate;
                    }

                    break;
            }
        }

        /// <summary>
        /// Anzeigen der Dialogs für Barcode entstehung
        /// </summary>
        /// <param name="window"></param>
        /// <param name="patient"></param>
        /// <returns></returns>
        internal new DialogResult ShowDialog(IWin32Window window, Patient patient)
        {
            // Suppresses Changed while the controls are prepared, including the
            // cbDuplicate.Checked reset below.
            _SetByPrg = true;

            _TextType = TextType.BarCode;

            // All controls for physician-letter options are hidden, leaving only the template
            // label and combo box visible.
            this.cbDuplicate.Checked = false;
            this.cbCopyToPatient.Visible = false;
            this.cbDateBeforeEntry.Visible = false;
            this.cbDateInParenthesis.Visible = false;
            this.cbEntryDirectlyAfterHeadline.Visible = false;
            this.cbETBold.Visible = false;
            this.cbETItalic.Visible = false;
            this.cbLaborWithNormValues.Visible = false;
            this.cbETUnderlined.Visible = false;
            this.lvPatientRecordOrder.Visible = false;
            this.pbPhrEntryDown.Visible = false;
            this.pbPhrEntryUp.Visible = false;
            this.label1.Visible = false;
            this.pbContactSearch.Visible = false;
            this.pbEraseContacts.Visible = false;
            this.tbContacts.Visible = false;
            this.cbDuplicate.Visible = false;
            
            // Patient
            _Patient = patient;

            // Vorlagen füllen
            this.FillTemplateData(TextType.MedicationPlanTag);
            
            // Fenstergröße einstellen
            this.Size = new Size(315, 149);

            // Reset before the modal loop, so template changes the user makes afterwards do set
            // Changed.
            _SetByPrg = false;

            return base.ShowDialog(window);
        }

        /// <summary>
        /// Controller: Vorlagenauswahl befüllen
        /// </summary>
        /// <param name="tt"></param>
        private void FillTemplateData(TextType tt)
        {
            // If either service is missing, the combo box stays unfilled and no error is raised.
            IUserManagementService ums = ServiceManager.GetService<IUserManagementService>();
            IHausarztPlusService hps = ServiceManager.GetService<IHausarztPlusService>();

            if (ums != null && hps != null)
            {
                // ID des Leistungserbringers
                long careProviderID = 0;
                // _Patient must be set before this call or this line throws; both ShowDialog
                // overloads assign it first.
                CareProvider cp = ums.GetCareProviderSelectionValue(_Patient.PatientID);
                if (cp != null)
                {
                    // Stays 0 when no care provider is selected for the patient.
                    careProviderID = cp.ID;
                }
                // Name des HF-Templates
                string hfFileName = string.Empty;
                if (cp != null)
                {
                    // The tt argument only chooses which provider file name is sent; the text type
                    // passed to the service is the _TextType field, so barcode mode sends BarCode
                    // together with the attestation file name.
                    switch (tt)
                    {
                        case TextType.PhysicianLetterTag:
                            hfFileName = cp.PhysicianLetterTemplateFile;
                            break;
                        case TextType.MedicationPlanTag:
                            hfFileName = cp.AttestationTemplateFile;
                            break;
                    }
                }
                // Liste Controller
                hps.GetCareProviderHFTemplate(this.cmbTemplates, 
                                                _TextType, 
                                                ums.GetSelectedCostCenter().ID,
                                                careProviderID, 
                                                hfFileName);
            }
        }

        /// <summary>
        /// Anzeigen des Dialogs für Arztbriefentstehung
        /// </summary>
        /// <param name="window"></param>
        /// <param name="physicianLetterEntryTypes"></param>
        /// <param name="patient"></param>
        /// <param name="contactIds"></param>
        /// <returns></returns>
        internal new DialogResult ShowDialog(IWin32Window window,
                                         List<EntryType> physicianLetterEntryTypes, 
                                         Patient patient,
                                         List<long> contactIds)
        {
            // _SetByPrg is not raised in this overload, so the checkbox assignments below run
            // through Control_CheckedChanged with the flag as it currently stands.
            _TextType = TextType.Arztbrief;

            // Benutzereinstellungen für Arztbrief
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID,
                UncPathHelper.BuildDbsUncPath("/System/UserManagement/PhysicianLetter/"), false);

            // Karteikartenordnung für Arztbrief 
            string orderItems = pc.GetString("PatientRecordEntryOrder", string.Empty);

            // alle PhR-EntryType nach SortListe TypeShort aufsteigend
            SortedList<string, EntryType> list = new SortedList<string, EntryType>();

            // sortierte PhR-EntryType
            List<EntryType> ret = new List<EntryType>();

            // The sorted list orders the available types by TypeShort; SortedList.Add throws if
            // two types share the same TypeShort.
            if (physicianLetterEntryTypes != null) // werden vom Controller erzeugt
            {
                foreach (EntryType et in physicianLetterEntryTypes)
                {
                    list.Add(et.TypeShort, et);
                }
            }

            // With no stored order, a default is built from the sorted keys; for types "LM" and
            // "PLB" this gives "LM|PLB|", and the trailing separator is dropped by
            // RemoveEmptyEntries in the split.
            if (orderItems.Length == 0)  // Reihenfolge noch nicht gesetzt
            {
                foreach (EntryType et in list.Values)
                {
                    orderItems += et.TypeShort + "|";
                }
            }
            
            // ListView-Items
            lvPatientRecordOrder.Items.Clear();

            // erst die vom Benutzer sortierten einsortieren
            string[] itemArr = orderItems.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            // First pass: stored codes in stored order, matched to available types without regard
            // to case; codes with no matching type are skipped.
            for (int i = 0; i < itemArr.Length; i++)
            {
                // find EntryType by TypeShort
                string ts = itemArr[i];
                EntryType et = physicianLetterEntryTypes.Find(
                    delegate(EntryType p)
                    {
                        return p.TypeShort.Equals(ts, StringComparison.InvariantCultureIgnoreCase);
                    });
                
                if (et != null)
                {
                    // Tag carries the EntryType so SetExternalVars and the move buttons can
                    // recover it from the row.
                    lvPatientRecordOrder.Items.Add(et.TypeLong).Tag = et;

                    ret.Add(et);
                }
            }

            // Rest ohne Reihenfolge aus Druckeinstellungen
            foreach (EntryType et in list.Values)
            {
                // Second pass: types not placed by the stored order are appended in TypeShort
                // order, matched by IdEntryType rather than by code.
                if (!ret.Exists(
                    delegate(EntryType p)
                    {
                        return p.IdEntryType.Equals(et.IdEntryType);
                    }))
                {
                    lvPatientRecordOrder.Items.Add(et.TypeLong).Tag = et;
                }
            }

            // With no selection, both move buttons stay disabled until the user picks a row.
            lvPatientRecordOrder.SelectedItems.Clear();

            pbPhrEntryDown.Image = SR.Sign_Down.ToBitmap();
            pbPhrEntryUp.Image = SR.Sign_Up.ToBitmap();
            
            // The stored "Duplicate" setting controls whether the checkbox is shown, not whether
            // it is checked.
            cbDuplicate.Visible = pc.GetBoolean("Duplicate",
                false);
            cbDateBeforeEntry.Checked = pc.GetBoolean("DateBeforeEntry",
                false);
            cbDateInParenthesis.Checked = pc.GetBoolean("DateInParenthesis",
                false);
            cbEntryDirectlyAfterHeadline.Checked = pc.GetBoolean("EntryDirectlyAfterHeadline",
                false);
            // Kept in the property only; it is not shown in any control.
            InformationTo = pc.GetString("InformationTo",
                "Verteiler:");
            cbETBold.Checked = pc.GetBoolean("ETBold",
                false);
            cbETItalic.Checked = pc.GetBoolean("ETItalic",
                false);
            cbETUnderlined.Checked = pc.GetBoolean("ETUnderlined",
                false);
            cbLaborWithNormValues.Checked = pc.GetBoolean("LaborWithNormValues",
                false);

            // gewünschter Empfänger, falls bevorzugten Empfänger nicht vorhanden
            _Patient = patient;
            List<Contact> preferredPatientContact = new List<Contact>();
            
            // Explicit contact IDs take priority; each ID is queried separately and all results
            // are merged, so a contact returned for two IDs appears twice.
            if (contactIds != null &&
                contactIds.Count > 0)
            {
                // The contact service is disposed at the end of the using block, after every ID
                // has been looked up.
                using (IContactService cs = Dorrezo.Common.Services.ServiceManager.GetService<IContactService>())
                {
                    foreach (long id in contactIds)
                    {
                        ContactListRequest clr = new ContactListRequest();
                        clr.ContactId = id;

                        List<Contact> foundContacts =
                            new List<Contact>(cs.GetContactsBy(clr));

                        if (foundContacts != null && foundContacts.Count > 0){
                            preferredPatientContact.AddRange(foundContacts);
                        }
                    }
                }
            }
            else
            {
                // Without IDs, the first patient contact that is a general practitioner or patient
                // personnel is used; if there is none, the list stays empty.
                Contact cont1 = _Patient.Contacts.Find(
                    delegate(Contact p)
                    {
                        return p.ContactType.Equals(ContactTypes.GeneralPractitioner)
                        || p.ContactType.Equals(ContactTypes.PatientPersonnel);
                    }
                );
                if (cont1 != null)
                {
                    preferredPatientContact.Add(cont1);
                }
            }

            // An empty list leaves tbContacts.Tag null, so pressing OK without adding a recipient
            // triggers the recipient prompt.
            SetAddressee(preferredPatientContact);

            this.FillTemplateData(TextType.PhysicianLetterTag);

            // The template combo is filled last, after _Patient has been assigned above.
            return base.ShowDialog(window);
        }

        /// <summary>
        /// Änderung an einem Control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_CheckedChanged(object sender, EventArgs e)
        {
            // Shared handler for every option checkbox; it only marks the dialog as changed.
            if (!_SetByPrg)
            {
                this.Changed = true;
            }
        }

        /// <summary>
        /// Cancel-Button
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCancelButtonClick(EventArgs e)
        {
            // Values are copied back even on Cancel, so after either button the caller sees the
            // current control states.
            base.OnCancelButtonClick(e);

            this.SetExternalVars();
        }

        /// <summary>
        /// Ok-Button 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // Only physician letters with no recipient and no copy to the patient are questioned;
            // any other case closes normally.
            if (_TextType.Equals(TextType.Arztbrief) &&
                tbContacts.Tag == null &&
                !cbCopyToPatient.Checked)
            {
                if (MessageDialog.YesNo(this, "Sie haben noch keinen Empfänger ausgewählt. Evtl. Empfängerfelder können nicht ausgefüllt werden." + Environment.NewLine + "Möchten Sie einen Empfänger auswählen?") == DialogResult.Yes)
                {
                    // Answering Yes keeps the dialog open and opens the contact search right away.
                    // Answering No ends this method without calling the base handler or
                    // SetExternalVars.
                    e.Cancel = true;
                    pbSearchContact_Click(null, null);
                }
            }
            else
            {
                base.OnOkButtonClick(e);

                this.SetExternalVars();
            }
        }

        /// <summary>
        /// Up-Pfeil: EntryType verschieben
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbPhrEntryUp_Click(object sender, EventArgs e)
        {
            // Move up works on the first selected row; MultiSelect is off, so there is at most
            // one. The button is enabled only when that row's index is above 0, so idx - 1 is
            // never negative.
            if (lvPatientRecordOrder.SelectedItems.Count > 0)
            {
                lvPatientRecordOrder.BeginUpdate();
                ListViewItem lvi = (ListViewItem)lvPatientRecordOrder.SelectedItems[0].Clone();
                int idx = lvPatientRecordOrder.SelectedItems[0].Index;
                // The copy is inserted first, which pushes the original one row down; the Remove
                // then deletes the original. For [A, B, C] with B selected: insert gives [B', A,
                // B, C], remove gives [B', A, C].
                ListViewItem p = lvPatientRecordOrder.Items.Insert(idx - 1, lvi.Text);
                lvPatientRecordOrder.Items.Remove(lvPatientRecordOrder.SelectedItems[0]);
                // Insert(index, text) creates a new item holding only the text, so the EntryType
                // in Tag is copied over by hand.
                p.Tag = lvi.Tag;
                p.Selected = true;
                lvPatientRecordOrder.EndUpdate();
            }
            else
            {
                pbPhrEntryDown.Enabled = false;
                pbPhrEntryUp.Enabled = false;
            }

            if (!_SetByPrg)
            {
                this.Changed = true;
            }
        }

        /// <summary>
        /// Down-Pfeil: EntryType verschieben
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbPhrEntryDown_Click(object sender, EventArgs e)
        {
            // The button is enabled only when the row is not the last one, so idx + 1 is at most
            // Count after the removal.
            if (lvPatientRecordOrder.SelectedItems.Count > 0)
            {
                lvPatientRecordOrder.BeginUpdate();
                ListViewItem lvi = (ListViewItem)lvPatientRecordOrder.SelectedItems[0].Clone();
                int idx = lvPatientRecordOrder.SelectedItems[0].Index;
                // Here the original is removed before the insert, so idx + 1 refers to the
                // shortened list. For [A, B, C] with B selected: removal gives [A, C], insert at 2
                // gives [A, C, B'].
                lvPatientRecordOrder.Items.Remove(lvPatientRecordOrder.SelectedItems[0]);
                ListViewItem p = lvPatientRecordOrder.Items.Insert(idx + 1, lvi.Text);
                p.Tag = lvi.Tag;
                p.Selected = true;
                lvPatientRecordOrder.EndUpdate();
            }
            else
            {
                pbPhrEntryDown.Enabled = false;
                pbPhrEntryUp.Enabled = false;
            }

            if (!_SetByPrg)
            {
                this.Changed = true;
            }
        }

        /// <summary>
        /// Auswahlereignis EntryType
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvPatientRecordOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvPatientRecordOrder.SelectedIndices.Count > 0)
            {
                // Up is allowed for every row but the first, and down for every row but the last;
                // for three rows, selecting index 2 enables only up.
                pbPhrEntryUp.Enabled = lvPatientRecordOrder.SelectedItems[0].Index > 0;
                pbPhrEntryDown.Enabled = lvPatientRecordOrder.SelectedItems[0].Index < lvPatientRecordOrder.Items.Count - 1;
            }
            else
            {
                pbPhrEntryDown.Enabled = false;
                pbPhrEntryUp.Enabled = false;
            }
        }

        /// <summary>
        /// Empfängerliste
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbSearchContact_Click(object sender, EventArgs e)
        {
            Dorrezo.Evlerio.Client.Services.IPatientManagementService ips =
                ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientManagementService>();

            // Returns null when the user picks nobody, and in that case nothing changes.
            Contact c = ips.SelectContact(_Patient,
                new List<ContactTypes>(new ContactTypes[]{   
                    ContactTypes.GeneralPractitioner, 
                    ContactTypes.PatientPersonnel,
                    ContactTypes.Other,
                    ContactTypes.Organization,
                    ContactTypes.Socialworker
                }));

            if (c != null)
            {
                List<Contact> list = null;
                if (tbContacts.Tag == null)
                {
                    list = new List<Contact>();
                }
                else
                {
                    // The existing list is reused and changed in place, so it is the same list
                    // already stored in Tag.
                    list = tbContacts.Tag as List<Contact>;
                }

                // Duplicates are detected by ContactID; picking the same contact again leaves the
                // list unchanged and Changed untouched.
                if (!list.Exists(
                    delegate(Contact p)
                    {
                        return p.ContactID.Equals(c.ContactID);
                    }))
                {
                    list.Add(c);
                    this.Changed = true;
                }

                this.SetAddressee(list);

                // The tooltip shows the full joined text, which may be too long for the narrow box
                // to display.
                toolTip1.SetToolTip(tbContacts, tbContacts.Text);
            }
            
        }

        /// <summary>
        /// Empfänger löschen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbEraseDoctors_Click(object sender, EventArgs e)
        {
            tbContacts.Tag = null;
            tbContacts.Text = string.Empty;

            // Clears every tooltip held by toolTip1, not only the one on tbContacts.
            toolTip1.RemoveAll();

            this.Changed = true;
        }

        /// <summary>
        /// Empfänger setzen
        /// </summary>
        /// <param name="list"></param>
        private void SetAddressee(List<Contact> list)
        {
            string addresseeText = string.Empty;
            
            if (list != null)
            {
                foreach (Contact c in list)
                {
                    // Names are joined with "; ", with no leading separator; for contacts A and B
                    // the text is "A; B".
                    addresseeText += (!string.IsNullOrEmpty(addresseeText) ? "; " : string.Empty) + c.ToStringShort();
                }
            }

            // Null or empty lists are stored as null, so a null Tag is the single marker for "no
            // recipient" used by OnOkButtonClick and SetExternalVars.
            tbContacts.Tag = list != null && list.Count > 0 ? list : null;
            tbContacts.Text = addresseeText;
        }

        private void cmbTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Filling the combo box in barcode mode happens while _SetByPrg is true, so the
            // selection set during filling does not count as a change.
            if (!_SetByPrg)
            {
                this.Changed = true;
            }
        }       
    }
}
