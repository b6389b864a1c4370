/*
 * Links incoming electronic doctor's letters to a patient record and builds the mailbox tree of
 * the KV-Connect and KIM inboxes for the current cost center. SearchPatientAndBindPDF matches the
 * letter's patient fragment against the database, with AbgleichNeeded deciding when the user must
 * confirm the match. It then stores the chosen attachments and can bill the receipt against a
 * Schein from GetScheinForCurrentQuarter. OnShowUI triggers BuildInboxOverviewList, which creates
 * one root node per visible account through the BuildInbox overloads. ReBuildInbox sorts
 * KV-Connect mails into category nodes whose Tag holds the mail list, and the remembered node key
 * is used to select the same node again after each rebuild.
 */
namespace Dorrezo.Evlerio.Module.General.KVConnect
{
    using Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Services.Legacy.Contract;
    using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
    using Dorrezo.Common.Util;
    using SOLVORO.Evlerio.Services.Communication.Contract;
    using System.Collections.Generic;
    using System;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinTree;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.UI;
    using Infragistics.Win;
    using Dorrezo.Evlerio.Client.Security;
    using System.Drawing;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Beo.Common;
    using Dorrezo.Evlerio.Beo.ScheinManagement;
    using Dorrezo.Evlerio.Module.General.KIM_KVConnect;
    using SR = Dorrezo.Evlerio.Module.General.SR;
    using IPatientManagementService = Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService;

    public partial class KVConnectMailboxView : SubView
    {
        #region eAB - Enveloppe-BS
        /// <summary>
        /// Assigns an incoming letter to a patient in two search stages. The first stage uses the
        /// insurance membership ID and the second uses name and address. The attachment selection
        /// and the save happen only after a patient is settled. Billing is optional and comes after
        /// the save, so any later abort leaves the assignment stored.
        /// </summary>
        private void SearchPatientAndBindPDF(Patient patientToFind, List<CommonMessageAttachmentDTO> attachmentstoBind,string AbsenderString)
        {
            // The same patient service instance serves both search stages and every full-record
            // reload below.
            IPatientManagementService service = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>();

            // The care provider comes from the account behind the selected mailbox node. Without
            // one, nothing is searched or saved.
            CommonAccountInfo cai = GetAccountInfoFromSelectedNode();
            // This can still end up 0 when the account has no provider ID. That case is handled
            // again after a patient is found.
            long CareProviderID = 0;
            if (cai != null)
                CareProviderID = cai.CareProviderId;
            else {
                MessageBox.Show("Der Behandler für die Zuordnung konnte nicht ermittelt werden", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            // These two flags only choose which final message is shown. Billing can succeed or
            // fail independently of the save.
            bool updateSucessfull = false;
            bool BillingSucessfull = false;
            Patient foundPatient = null;
            
            // This holds the candidates of whichever search ran last. The second stage overwrites
            // it.
            Patient[] foundpatientsByKVK = null;
            
            
            // Patient anhand der Nr aus patientToFind.KVK.Membershipnumber finden
            // wenn eindeutig gefunden, abgleichen, ggf patienten ändern 
            // danach Brief zuordnen

            if (patientToFind.KVK != null && !string.IsNullOrEmpty(patientToFind.KVK.MembershipID))
            {
                
                // so finden wir eh' alle, wenn die kvk-nr nicht leer ist, kann man da ruhig alle 1d parameter leer lassen
                foundpatientsByKVK = service.FindPatient(this.currentCC.ID, null, null, patientToFind.FirstName, null, null, null, null, null, null, null, patientToFind.BirthDate, 1, patientToFind.KVK.MembershipID);
                // Only a single hit is accepted automatically. Zero or several hits skip to the
                // second stage, which lets the user choose.
                if (foundpatientsByKVK != null && foundpatientsByKVK.Length == 1)
                {
                    // The search returns summary patients, so the full record is loaded before its
                    // fields are compared.
                    foundPatient = service.GetFullPatientByID( foundpatientsByKVK[0].PatientID);
                    // A mismatch in any compared field, or a missing KVK on either side, makes the
                    // match doubtful and sends it to the user for confirmation.
                    if (AbgleichNeeded(foundPatient, patientToFind))
                    {
                        // The patient is cleared first. If the dialog ends with OK but no ID, or
                        // with a result other than OK or Cancel, the code falls through to the
                        // address-based search.
                        foundPatient = null;
                        string msg = "Die Patientendaten aus dem Arztbrief stimmen nicht genau mit dem gefunden Patienten überein. Bitte bestätigen Sie die Auswahl und übernehmen Sie ggf. aktualisierte Daten (sofern möglich - nur wenn noch kein Arzt-Patienten-Kontakt im Quartal stattgefunden hat).";

                        List<Patient> PatientsToAbgleichList = new List<Patient>(foundpatientsByKVK);
                        
                        // The dialog shows the letter's data next to the single candidate. Its
                        // trailing flags differ from the plain constructor used when the search
                        // gave no unique hit.
                        FindPatientFor_eABDialog form = new FindPatientFor_eABDialog(patientToFind, PatientsToAbgleichList, null, msg, null, null, false, true);          
                        DialogResult result = form.ShowDialog();       
                        if (result == DialogResult.OK)
                        {
                            // An ID of 0 or below means nothing was picked, and foundPatient stays
                            // null.
                            long id = form.SelectedPatientID;       
                            if (id > 0)
                            {
                                foundPatient = service.GetFullPatientByID( id);
                            }
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            // Cancel ends the whole assignment here, and the second search is not
                            // attempted.
                            return;
                        }

                    }
                }                
            }

            // so, wenn wir den pat. noch nicht gefunden haben nochmal  suchen. 
            // E in Stadt E und die gleiche Strasse gehen hier schon mal zur Verbesserung der Suchgenauigkeit ein
            // das holen der Pats. in findPatientForEABDialog greift zusätzlich auf die PLZ ein
            if (foundPatient == null)
            {
                // Passing 0 and no membership ID makes this a search by name, first name, street
                // without house number, city, ZIP code, private e-mail and birth date.
                foundpatientsByKVK = service.FindPatient(this.currentCC.ID, null, patientToFind.Name, patientToFind.FirstName , patientToFind.StreetOhneHN, null, null, null, patientToFind.City, patientToFind.ZipCode, patientToFind.EmailPrivate, patientToFind.BirthDate, 0, null);
                
                // This mirrors the first stage: a unique hit is loaded in full and checked with
                // AbgleichNeeded.
                if (foundpatientsByKVK != null && foundpatientsByKVK.Length == 1)
                {
                        // The full record replaces the summary so that house number and KVK are
                        // available for the comparison.
                        foundPatient = service.GetFullPatientByID( foundpatientsByKVK[0].PatientID);
                    if (AbgleichNeeded(foundPatient, patientToFind))
                    {
                        // The patient is reset so that only an explicit OK with a valid ID from
                        // the dialog sets it again.
                        foundPatient = null;
                        string msg = "Die Patientendaten aus dem Arztbrief stimmen nicht genau mit dem gefunden Patienten überein. Bitte bestätigen Sie die Auswahl und übernehmen Sie ggf. aktualisierte Daten (sofern möglich - nur wenn noch kein Arzt-Patienten-Kontakt im Quartal stattgefunden hat).";

                        // The list holds exactly one candidate here, because this branch requires
                        // a single hit.
                        List<Patient> PatientsToAbgleichList = new List<Patient>(foundpatientsByKVK);
                        FindPatientFor_eABDialog form = new FindPatientFor_eABDialog(patientToFind, PatientsToAbgleichList, null, msg, null, null, false, true);                        
                        DialogResult result = form.ShowDialog();
                   
                        // As in the first stage, results other than OK or Cancel leave
                        // foundPatient null, and the method then ends without saving.
                        if (result == DialogResult.OK)
                        {
                            long id = form.SelectedPatientID;
                            if (id > 0)
                            {
                                foundPatient = service.GetFullPatientByID(id);
                            }
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            // Cancel ends the method before any attachment is stored.
                            return;
                        }
                    }
                }
                else
                {
                    // With no unique hit the dialog gets all candidates, or null when the search
                    // returned null, and the user searches or picks manually.
                    List<Patient> PatientsToAbgleichList = null;
                    if(foundpatientsByKVK != null) {
                        PatientsToAbgleichList = new List<Patient>(foundpatientsByKVK);
                    }
                    // The short constructor is used because no match needs confirming; the user
                    // simply selects a patient.
                    FindPatientFor_eABDialog form = new FindPatientFor_eABDialog(patientToFind, PatientsToAbgleichList);
                    DialogResult result = form.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        long id = form.SelectedPatientID;
                        if (id > 0)
                        {
                            foundPatient = service.GetFullPatientByID(id);
                        }
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        // Cancel ends the method here, the same as in both other dialogs.
                        return;
                    }
                }
            }
                        

            // nur fortfahren, wenn wir nun einen Patienten gefunden haben, der auch 
            // der reele ist

            if (foundPatient != null)
            {
                // This covers an account that was found but whose provider ID is 0. With no care
                // providers for the current user, the ID stays 0 and the save runs with it.
                if (CareProviderID <= 0)
                {
                    // The current user's care providers are the fallback. A single one is taken
                    // silently, and several make the user choose.
                    CareProvider[] cp = World.Instance.CurrentUser.GetCareProviders();

                    if(cp.Length == 1) {
                        CareProviderID = cp[0].ID;
                    }
                    else if(cp.Length >1)
                    {
                        // The prompt is shown before the selector so the user knows why a provider
                        // must be chosen.
                        MessageBox.Show("Bitte Behandler auswählen für den die Auswahl der Anhänge anzuzeigen");
                        // The selector is limited to the current cost center and the user's own
                        // providers.
                        CareProviderSelectorDialog cpsd = new CareProviderSelectorDialog();

                        cpsd.CostCenter = this.currentCC;
                        cpsd.CareProviders = cp;
                        if(cpsd.ShowDialog() == DialogResult.OK) {
                            // The selected provider's user ID replaces the missing provider ID for
                            // the save and for the accounting settings.
                            CareProviderID = cpsd.SelectedCareProviderUserId;
                        }
                        else {
                            // Cancelling the provider choice ends the method before anything is
                            // saved.
                            return;
                        }
                    }
                }
                
                // The user may bind only some of the attachments. Cancelling here also saves
                // nothing.
                SelectAttmentsForBindingDialog sed = new SelectAttmentsForBindingDialog(attachmentstoBind);
                if (sed.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's possibly reduced list is saved, not the full attachment list
                    // passed in.
                    List<CommonMessageAttachmentDTO> dummyList = sed.AttachmentList;
                    // The save returns a success flag, and a false result only changes the final
                    // message. The steps after this line can no longer undo the assignment.
                    updateSucessfull = this._kvConnectService.Save_eAB_RecordEntry(foundPatient.PatientID, CareProviderID, this.currentCC.ID, AbsenderString, true, dummyList);
                }
                else
                {
                    // This is the last point where the method can return with nothing saved.
                    return;
                }
                // jetzt im falle der zuordnung den behandelnden in der kvk hinterlegen, ggf. einige Einstellungen setzen

                Quarter q = new Quarter(DateTime.Now);
                // Automatic accounting settings are kept per care provider and quarter, so each
                // provider is asked at most once per quarter.
                KVConnectEABAccountingSettings hlp = this._kvConnectMgntService.GetAutomaticAccountingSettings(CareProviderID, q);
                // An unset permission triggers a single question. Both answers are stored, so the
                // question does not come back for this provider and quarter.
                if (!hlp.PermissionForInboundLetters.HasValue)
                {
                    if (MessageBox.Show(SR.KVC_eAB_AskForIncomingAutoAccountingPermission, "Automatische Abrechnung noch nicht konfiguriert", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        hlp.PermissionForInboundLetters = true;
                        this._kvConnectMgntService.SetAutomaticAccountingSettings(hlp);
                    }
                    else
                    {
                        hlp.PermissionForInboundLetters = false;
                        this._kvConnectMgntService.SetAutomaticAccountingSettings(hlp);
                    }   
                }
                // After the question this is always set, but the check also protects the branch
                // when the settings were already stored.
                if (hlp.PermissionForInboundLetters.HasValue)
                {
                    if (hlp.PermissionForInboundLetters.Value == true)
                    {
                        IScheinManagementService scheinService = ServiceManager.GetService<IScheinManagementService>();
                        // The active MDI child is the owner window for the Schein dialog opened
                        // below.
                        Form _parentWindow = AppRuntime.MainWindow.ActiveMdiChild;
                        // Billing needs an open Schein of a billable type inside the current
                        // quarter.
                        Schein scheinToUse = GetScheinForCurrentQuarter(foundPatient.PatientID, q, scheinService);
                        if (scheinToUse == null)
                        {
                            // A Schein can only be created from an insurance record. A patient
                            // without any KVK stops billing here.
                            KVK kvk = foundPatient.GetLatestKvk();
                            if (kvk == null)
                            {
                                MessageBox.Show("Für diesen Patienten liegt noch keinerlei Versicherungsnachweis vor. Ein Schein für die Abrechnung des eArztbrief-Empfangs kann daher nicht automatisch angelegt werden. Bitte erfassen Sie zunächst einen Versicherungsnachweis.","Abbruch",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                                // The letter is already saved at this point. This return skips
                                // billing and the final success message.
                                return;
                            }
                            // A KVK from an earlier quarter is copied forward so the new Schein
                            // can be based on current insurance data.
                            if (new Quarter(kvk.Quarter) < q)
                            {
                                Dorrezo.Evlerio.Beo.PatientManagement.KvkCopyStatus copyStatus = 0;
                                KVK newkvk = PatientUtils.CopyKvkBasedOnOlderData(foundPatient, false, out copyStatus);
                                // Only a real copy is moved to the start of the current quarter
                                // and stamped as approved now. Any other copy status leaves the
                                // KVK data unchanged.
                                if (newkvk != null && copyStatus == KvkCopyStatus.Copied)
                                {
                                    newkvk.Quarter = q.GetStartDate();
                                    newkvk.ApprovalDate = DateTime.Now;
                                }
                            }
                            string msg = "Um den Empfang bzw. die Zuordnung des eAztbriefes automatisch abrechnen zu können, müssen Sie bitte einen Schein für den Patienten anlegen.";
                            // MinValue is passed as the date, and the form is created without
                            // showing it. A null result means no form could be built, and billing
                            // is skipped.
                            Form ret = scheinService.CreateNewScheinForm(foundPatient, msg, System.DateTime.MinValue , (IWin32Window)_parentWindow, false);
                            if (ret != null)
                            {
                                if (ret.ShowDialog(_parentWindow) == DialogResult.OK)
                                {
                                    // The Schein is not taken from the form. It is looked up
                                    // again, so only a Schein that fits this quarter is used.
                                    scheinToUse = GetScheinForCurrentQuarter(foundPatient.PatientID, q, scheinService);
                                }
                                // The form was created here and is disposed here, whatever the
                                // dialog result was.
                                ret.Dispose();
                            }

                        }
                        if (scheinToUse != null)
                        {
                            long userPartyID = World.Instance.CurrentUser.ID;

                            Dorrezo.Evlerio.Security.CareProvider[] careProviders = World.Instance.CurrentUser.GetCareProviders();

                            Dorrezo.Evlerio.Security.CareProvider cp = null;                              
                            // With a single care provider it is used even if its ID differs from
                            // CareProviderID. Otherwise the provider must match CareProviderID, or
                            // cp stays null.
                            if (careProviders.Length == 1)
                            {
                                cp = careProviders[0];
                            }
                            else
                            {
                                foreach (Dorrezo.Evlerio.Security.CareProvider careProvider in careProviders)
                                {
                                    if (careProvider.ID == CareProviderID)
                                    {
                                        cp = careProvider;
                                        break;
                                    }
                                }
                            }

                            string careProviderNumber = null;
                            try
                            {
                                // The first provider number is used. If the number list is empty,
                                // the access throws and the catch sets null. A non-string entry
                                // gives null through as, and a missing provider gives an empty
                                // string.
                                careProviderNumber = cp != null ? cp.CareProviderNumbers.Items[0] as string : string.Empty;
                            }
                            catch
                            {
                                careProviderNumber = null;
                            }
                            // The user must confirm each charge. Choosing Cancel leaves
                            // BillingSucessfull false while the assignment stays saved.
                            if (MessageBox.Show(SR.KVC_eAB_ConfirmationOfReceiverPauschale, "Bestätigung erforderlich",MessageBoxButtons.OKCancel, MessageBoxIcon.None) == DialogResult.OK)
                            {
                                // The service is booked without a patient contact, with factor
                                // 1.0, for the current time and the current cost center.
                                BillingSucessfull = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.LeistungService.ILeistungsvergabeService>().InsertPhrAndLeistungWithoutPatientContact("86901", cp, careProviderNumber, this.currentCC.ID, userPartyID, scheinToUse, DateTime.Now, 1.0);
                            }
                        }
                        else
                        {
                            // This warning shows when the user declined the new Schein form or no
                            // Schein could be created, and then the code must be billed by hand.
                            MessageBox.Show("Für die automatische Leistungsabrechnung existiert kein gültiger (KV-)Schein. Bitte legen Sie einen KV-Schein an und rechnen Sie ggf. die Leistung 86901 manuell ab", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                // The final message depends on the save result from before the billing block. A
                // failed billing only removes the part about the charge.
                if (updateSucessfull)
                {
                    // All name parts are included so the user can check that the right patient was
                    // used.
                    string pName = foundPatient.ToCustomString(PatientStringParts.AllParts);
                    if (BillingSucessfull)
                    {
                        MessageBox.Show("Der Arztbrief wurde dem Patienten " + pName + " zugeordnet und die Pauschale 86901 wurde abgerechnet.", "Zuordnung erfolgreich", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Der Arztbrief wurde dem Patienten " + pName + " zugeordnet.", "Zuordnung erfolgreich", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                   MessageBox.Show("Die Patientenzuordnung ist fehlgeschlagen", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Returns true when the stored patient differs from the letter's data, which makes the
        /// user confirm the match. All compared fields are strings, and the comparison ignores
        /// case: "Berlin" and "BERLIN" match, but "12345" and "12345 " do not.
        /// </summary>
        private bool AbgleichNeeded(Patient foundPatient, Patient ExternalPatientFragment)
        {
            // Each field check returns at its first difference, so the order of the checks only
            // affects speed.
            if (String.Compare(foundPatient.Name, ExternalPatientFragment.Name, true) != 0) return true;
            if (String.Compare(foundPatient.FirstName, ExternalPatientFragment.FirstName, true) != 0) return true;
            // The birth date is compared as a string, so the same date in two different formats
            // counts as a difference.
            if (String.Compare(foundPatient.BirthDate, ExternalPatientFragment.BirthDate, true) != 0) return true;
            if (String.Compare(foundPatient.StreetOhneHN, ExternalPatientFragment.StreetOhneHN, true) != 0) return true;
            if (String.Compare(foundPatient.HausNummer, ExternalPatientFragment.HausNummer, true) != 0) return true;
            if (String.Compare(foundPatient.City, ExternalPatientFragment.City, true) != 0) return true;
            if (String.Compare(foundPatient.ZipCode, ExternalPatientFragment.ZipCode, true) != 0) return true;

            // The membership ID is compared only when both sides have a KVK.
            if (foundPatient.KVK != null && ExternalPatientFragment.KVK != null)
            {
                if (String.Compare(foundPatient.KVK.MembershipID, ExternalPatientFragment.KVK.MembershipID, true) != 0) return true;
            }
            else
            {
                // A missing KVK on either side always counts as a mismatch. A patient without
                // insurance data is therefore never accepted automatically.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Picks a non-accounted Schein of a billable type whose validity lies completely inside
        /// the given quarter. Returns null when there is none.
        /// </summary>
        private static Schein GetScheinForCurrentQuarter(long PatientID, Quarter quarterToUse, IScheinManagementService scheinService)
        {
            Schein scheinToUse = null;
            // The second argument is null, so the whole non-accounted list for the patient is
            // searched.
            List<Schein> allScheine = scheinService.GetNonAccountedScheineByPatientID(PatientID, null);
            if (allScheine != null && allScheine.Count > 0)
            {
                // Find returns the first Schein that fits, in the order the service returned them.
                // Further matches are ignored.
                Schein dummy = allScheine.Find(
                  delegate(Schein sc)
                  {
                      // Only full KV, private, inpatient and encrypted private Scheine are
                      // accepted. Other types are never used for billing.
                      if (sc.GetScheinType() == ScheinType.KVVollSchein || sc.GetScheinType() == ScheinType.Privat || sc.GetScheinType() == ScheinType.Stationaer || sc.GetScheinType() == ScheinType.VerschluesselterPrivatSchein)
                      {
                          // The Schein must start on or after the quarter start and end on or
                          // before the quarter end. A Schein that starts in the previous quarter
                          // is skipped even while it is still valid.
                          if (sc.ValidFrom >= quarterToUse.GetStartDate())
                          {
                              if (sc.ValidUntil <= quarterToUse.GetEndDate())
                              {
                                  return true;
                              }
                          }
                      }
                      return false;
                  });
                if (dummy != null)
                {
                    scheinToUse = dummy;
                }
            }
            return scheinToUse;
        }

        #endregion eAB - Enveloppe-BS

        #region Methods
        /// <summary>
        /// Sets up the KV-Connect ribbon, hides the patient context, and loads the mailbox tree
        /// each time the view is shown.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            // Splitter positions are restored before the tree is filled, so the layout is in place
            // when the nodes appear.
            this.LoadSplitterDistances();

            // The patient context group is hidden because this view has no current patient.
            UITab.SetContextGroupVisible("context.patient", false);

            this.UiService.SetContextualTabVisible("context.kvconnect", true);
            this.UiService.ShowTab("ribbon.kvconnect");

            // The initializing flag is still set during this build, and it is cleared only after
            // the tree exists.
            this.BuildInboxOverviewList();

            // erst hier, damit es nicht in der Initialisierung markiert wird, und damit wir den letzten Login nicht kosten
            this.initializing = false; 
        }

        /// <summary>
        /// Baut die Mailboxen für die CcArt CostCenter auf
        /// </summary>
        private void BuildInboxOverviewList()
        {
            // The wait cursor is reset only at the end of the method.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            bool fetchArchiveMails = uchk_RefSystem.Checked;            
            // The selected node's name is saved before the tree is cleared. The rebuild then
            // selects the node with the same key again.
            string selectedNodeKey = null;
            if (this.tvMailbox.SelectedNode != null)
            {
                selectedNodeKey = this.tvMailbox.SelectedNode.Name;
            }
            this.tvMailbox.Nodes.Clear();
            // The care providers of the current cost center decide which KV-Connect accounts and
            // provider-bound KIM accounts are shown.
            List<CareProvider> currentCps = new List<CareProvider>(currentCC.CareProviders);
            // Accounts whose provider is not part of the current cost center are skipped without
            // fetching their mails.
            List<KVConnectAccountInfo> octis = _kvConnectMgntService.GetAccountInfosFromDB();
            if (!Dorrezo.Common.Util.EnumerableExtensions.IsNullOrEmpty(octis))
            {
                foreach (KVConnectAccountInfo octi in octis)
                {
                    CareProvider cp = CareProvider.FindByID(octi.CareProviderId);
                    if (currentCps.Contains(cp))
                    {
                        // Only inbound mails are loaded, as raw strings that ReBuildInbox parses.
                        List<string> mails = this._kvConnectService.GetMailsForCareProvider(octi.CareProviderId, MailDirection.InBound);
                        this.BuildInbox(octi, mails, selectedNodeKey);
                    }
                }
            }

            // The KIM accounts are handled after the KV-Connect accounts, so their root nodes
            // appear below them.
            List<CommonAccountInfo> medCtis = this._medMsgService.GetAllAccountInfosForTransportMethod(MedicalMessageTransportMethod.KIM);
            if (!Dorrezo.Common.Util.EnumerableExtensions.IsNullOrEmpty(medCtis))
            {
                // For an annex cost center, the annex ID is used so that practice KIM accounts of
                // the annex are matched.
                long ccID = currentCC is CostCenterAnnex ? ((CostCenterAnnex) currentCC).AnnexID : currentCC.ID;
                foreach (CommonAccountInfo medCti in medCtis)
                {
                    // Practice KIM accounts belong to a cost center, and all other KIM accounts
                    // belong to a care provider. Each kind is queried differently.
                    if (medCti is KIMPraxisAccountInfo)
                    {
                        // schließt alle Kims an den KÜ Leitpunkt ein 
                        if (((KIMPraxisAccountInfo) medCti).CostCenterId == ccID)
                        {
                            CommonGetMailsRequest request = new CommonGetMailsRequest();
                            request.KIM_UseTLS = true;
                            request.TransportServiceType = MedicalMessageTransportMethod.KIM;
                            // -1 requests no single care provider, so the mails of the whole cost
                            // center are loaded.
                            request.CareProviderId = -1;
                            
                            request.CostCenterId = ccID;
                            // Archived mails are fetched only when the archive tab is active. The
                            // date range runs from the combo box value up to now.
                            request.FetchArchivedMails = this.tabCtrlFolderPreviews.SelectedTab.Key == "ArchivedMails";
                            request.FromDate = this.getFromdateFromComboBox();
                            request.ToDate = DateTime.Now;
                            List<CommonMailDTO> kimMails = this._medMsgService.GetAllMessagesForCostCenterFromDB(request);
                            this.BuildInbox(medCti, kimMails, selectedNodeKey);                              
                        }
                    }
                    else
                    {
                        // Provider-bound KIM accounts are filtered with the same care provider
                        // list as the KV-Connect accounts.
                        CareProvider cp = CareProvider.FindByID(medCti.CareProviderId);
                        // hier nur den eigenen Praxis-BS anzeigen, wenn er dem CC direkt zugeordnet ist (via users.lastcc)
                        if (currentCps.Contains(cp))
                        {                            
                            CommonGetMailsRequest cgmr = new CommonGetMailsRequest();
                            cgmr.KIM_UseTLS = true;
                            cgmr.TransportServiceType = MedicalMessageTransportMethod.KIM;
                            cgmr.CareProviderId = medCti.CareProviderId;
                            cgmr.FetchArchivedMails = this.tabCtrlFolderPreviews.SelectedTab.Key == "ArchivedMails";
                            cgmr.FromDate = this.getFromdateFromComboBox();
                            cgmr.ToDate = DateTime.Now;
                            // Unlike the practice branch, this loads the mails by care provider
                            // instead of by cost center.
                            List<CommonMailDTO> kimMails = this._medMsgService.GetAllMessagesForCareproviderFromDB(cgmr);
                            this.BuildInbox(medCti, kimMails, selectedNodeKey);
                        }
                    }
                }
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Adds the root node of a KV-Connect account and fills its categories. The key joins the
        /// account ID and the friendly name, so ID 7 and "Praxis" give "7Praxis".
        /// </summary>
        private void BuildInbox(KVConnectAccountInfo acti, List<string> mails, string selectedNodeKey)
        {
            TreeNode rootNode = this.tvMailbox.Nodes.Add(acti.AccountId.ToString() + acti.AccountFriendlyName, acti.AccountFriendlyName);
            // The account object in Tag is the one GetAccountInfoFromSelectedNode can later read
            // back.
            rootNode.Tag = acti;
            this.ReBuildInbox(rootNode, acti.AccountId.ToString() + acti.AccountFriendlyName, mails, selectedNodeKey);
        }

        /// <summary>
        /// Adds the root node of a KIM account. The key is built like the KV-Connect key, and the
        /// mails are handed to the KIM-specific rebuild.
        /// </summary>
        private bool BuildInbox(CommonAccountInfo acti, List<CommonMailDTO> mails, string selectedNodeKey)
        {
            // When the archive tab is active the visible title starts with "Archiv: ". The key
            // stays the same, so a selection can still be restored.
            string FolderTitleAddOn = this.tabCtrlFolderPreviews.SelectedTab.Key == "ArchivedMails" ? "Archiv: " : "";
            TreeNode rootNode = this.tvMailbox.Nodes.Add(acti.AccountId.ToString() + acti.AccountFriendlyName, FolderTitleAddOn + acti.AccountFriendlyName);            
            rootNode.Tag = acti;
            return this.ReBuildInboxKIM(rootNode, mails, selectedNodeKey);
        }

        /// <summary>
        /// Parses the raw KV-Connect mails, sorts them by application type into category lists, and
        /// adds one child node per category that has mails.
        /// </summary>
        private void ReBuildInbox(TreeNode rootNode, string rootNodeKey, List<string> mails, string selectedNodeKey)
        {
            UltraTree tree = this.GetControlForPreviewTree();

            // The preview tree and the preview are cleared too, so no mail from an earlier build
            // stays visible.
            rootNode.Nodes.Clear();
            tree.Nodes.Clear();

            this.ResetMailPreview();

            List<KVConnectMail> ch_PAmails = new List<KVConnectMail>();
            List<KVConnectMail> eABmails = new List<KVConnectMail>();
            List<KVConnectMail> eZALVINIAMails = new List<KVConnectMail>();
            List<KVConnectMail> miscMails = new List<KVConnectMail>();
            List<KVConnectMail> relatedMails = new List<KVConnectMail>();

            foreach (string s in mails)
            {
                // Signed mails are unwrapped first, so their application type and message ID can
                // be read for the sorting below.
                KVConnectMail newMail = new KVConnectMail(s).UnwrapSignedMessage();
                // für den Moment hier alles entpacken, was ne gültige Signatur hat um die Anzeige zu verbessern
                relatedMails.Add(newMail);
            }
            // Mails are sorted only after all of them are parsed, because the case for legally
            // binding documents looks up another mail in the same list.
            foreach (KVConnectMail mail in relatedMails)
            {
                switch (mail.KVCApplicationType)
                {
                    case MedicalMessageServiceType.AnwendungeBriefumschlag:
                    case MedicalMessageServiceType.AnwendungsNotfalldaten:
                    case MedicalMessageServiceType.AnwendungehOzg:
                        eABmails.Add(mail);
                        break;
                    case MedicalMessageServiceType.AnwendungeBriefincgAnhang:
                    case MedicalMessageServiceType.AnwendungedmpIs:
                    case MedicalMessageServiceType.AnwendungNachrichtUeberweiserHblLdt:
                    case MedicalMessageServiceType.AnwendungBestellungHblLdt:
                        ch_PAmails.Add(mail);
                        break;
                    case MedicalMessageServiceType.AnwendungeJustitiablesDokument:
                        // A legally binding document takes the category of the mail it refers to.
                        // The message IDs are compared without regard to case.
                        string originalMessageID = mail.FindOriginalMessageID();
                        KVConnectMail originalMail = relatedMails.Find(delegate(KVConnectMail om)
                        {
                            return string.Compare(om.MessageId, originalMessageID, true, System.Globalization.CultureInfo.InvariantCulture) == 0;
                        });
                        // When the referred mail is not in this batch, the document goes into no
                        // list and gets no node.
                        if (originalMail != null)
                        {
                            mail.KVCApplicationType = originalMail.KVCApplicationType;
                            // The inner switch maps fewer types than the outer one. Other adopted
                            // types go to the miscellaneous list.
                            switch (mail.KVCApplicationType)
                            {
                                case MedicalMessageServiceType.AnwendungeBriefumschlag:
                                case MedicalMessageServiceType.AnwendungehOzg:
                                    eABmails.Add(mail);
                                    break;
                                case MedicalMessageServiceType.AnwendungeBriefincgAnhang:
                                case MedicalMessageServiceType.AnwendungdmpIsn:
                                    ch_PAmails.Add(mail);
                                    break;
                                default:
                                    miscMails.Add(mail);
                                    break;
                            }
                        }
                        break;
                    case MedicalMessageServiceType.AnwendungAnfrageKvNummeritlZuwDatensatz:
                    case MedicalMessageServiceType.AnwendungAntwortKvNummeritlZuwDatensatz:                        
                    case MedicalMessageServiceType.AnwendungAnfragePseudoKvNummer:
                    case MedicalMessageServiceType.AnwendungAntwortPseudoKvNr:                        
                    case MedicalMessageServiceType.AnwendungDavCard:
                        eZALVINIAMails.Add(mail);
                        break;
                    default:
                        miscMails.Add(mail);
                        break;
                }
            }
            // The combined list is no longer needed once every mail has been put into a category.
            relatedMails.Clear();
            relatedMails = null;

            // Categories without mails get no node. The 1-Click node's title is set through
            // AddNewOverviewNode rather than with a count here.
            if (ch_PAmails.Count > 0)
            {
                this.AddNewOverviewNode(rootNode, rootNodeKey, ch_PAmails,"1Click-Abrechnung");
            } 
            
            if (eABmails.Count > 0)
            {                
                bool showUnread = false;
                // The helper returns the count text and reports through showUnread whether the
                // category holds unread mails.
                string countstring = this.GetMailCountString(eABmails, out showUnread);
                // Every category key is the root key plus a fixed suffix, which keeps the keys
                // stable across rebuilds for restoring the selection.
                TreeNode eabNode = rootNode.Nodes.Add(rootNodeKey + "eAB", "eArztbrief (" + countstring + ")");
                // The category's mail list goes into Tag for the code that fills the preview when
                // the node is selected.
                eabNode.Tag = eABmails;
                if (showUnread)
                {
                    // A node without its own font inherits the tree font, which is then used as
                    // the base for the bold font.
                    Font ft = eabNode.NodeFont;
                    if (ft == null)
                    {
                        ft = this.tvMailbox.Font;
                    }
                    eabNode.NodeFont = new Font(ft, FontStyle.Bold);
                    // The text is assigned again so the node is measured anew with the bold font.
                    eabNode.Text = eabNode.Text;                    
                }
            }

            // This node is built the same way as the eArztbrief node, including the bold marking
            // for unread mails.
            if (eZALVINIAMails.Count > 0)
            {
                bool showUnread = false;
                string countstring = this.GetMailCountString(eZALVINIAMails, out showUnread);
                TreeNode zalviniaNode = rootNode.Nodes.Add(rootNodeKey + "eZALVINIA", "eZALVINIA (" + countstring + ")");
                zalviniaNode.Tag = eZALVINIAMails;
                if (showUnread)
                {
                    Font ft = zalviniaNode.NodeFont;
                    if (ft == null)
                    {
                        ft = this.tvMailbox.Font;
                    }
                    zalviniaNode.NodeFont = new Font(ft, FontStyle.Bold);
                    zalviniaNode.Text = zalviniaNode.Text;
                }
            } 

            // Uncategorised mails and legally binding documents whose original had an unmapped
            // type end up here.
            if (miscMails.Count > 0)
            {
                bool showUnread = false;
                string countstring = this.GetMailCountString(miscMails, out showUnread);
                TreeNode miscNode = rootNode.Nodes.Add(rootNodeKey + "Misc", "Sonstiges/Unkategorisiert (" + countstring + ")");
                miscNode.Tag = miscMails;
                if (showUnread)
                {
                    Font ft = miscNode.NodeFont;
                    if (ft == null)
                    {
                        ft = this.tvMailbox.Font;
                    }
                    miscNode.NodeFont = new Font(ft, FontStyle.Bold);
                    miscNode.Text = miscNode.Text;
                }
            }

            // All categories are expanded so that a restored selection is visible.
            rootNode.ExpandAll();
            if (!string.IsNullOrEmpty(selectedNodeKey))
            {
                // The search goes through all child levels but only under this account's root, so
                // a key from another account never matches here.
                TreeNode[] nodesToSelect = rootNode.Nodes.Find(selectedNodeKey, true);
                if (!Dorrezo.Common.Util.EnumerableExtensions.IsNullOrEmpty(nodesToSelect))
                {
                    // When more than one node has the key, the first one is selected.
                    this.tvMailbox.SelectedNode = nodesToSelect[0];
                }                
            }            
        }

        /// <summary>
        /// Adds the 1-Click accounting category under the key suffix "OC", with the mail list in
        /// Tag. Its visible title is left to SetNodeTitle.
        /// </summary>
        private void AddNewOverviewNode(TreeNode rootNode, string rootNodeKey, List<KVConnectMail> mailList, string baseNodeName)
        {
            TreeNode node = rootNode.Nodes.Add(rootNodeKey + "OC", baseNodeName);
            node.Tag = mailList;
            SetNodeTitle(node);
        }

        #endregion Methods
    }
}
