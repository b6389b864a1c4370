/*
 * Lets the user pick a connector profile, lists the provider cards the connector reports for that
 * profile's card terminal, and manages the selected card's PIN, QES PIN, comfort-signature
 * display, certificate status and links to KIM accounts. Control runs from
 * lbProfiles_SelectedIndexChanged, which loads the card list, to RefreshDetails, which fills the
 * detail box and marks the linked accounts for the selected card. Shared state lives in control
 * Tags: the card list in lbLECards.Tag, the PIN type in lblCardhandle.Tag, the account list in
 * lvKIMAccounts.Tag and stored relations in each account item's Tag. Each connector query or PIN
 * action builds a new TIConnectorClientService from the selected profile. PIN actions call
 * RefreshDetails after a non-null result so the buttons follow the new status. Relations are saved
 * and deleted through IPatientManagementService, and the selected account items decide which
 * relations are meant.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using SOLVORO.Evlerio.Services.Communication.Contract;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Module.Patient.Properties;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Telematik;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs;

/// <summary>
/// Options page for one connector profile. It lists the provider cards, shows PIN and signature
/// state for the selected card, and links the card's ICCSN to KIM accounts.
/// </summary>
public class ConnectorLECardManagementPage : OptionPage
{
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.ListBox lbProfiles;
    private System.Windows.Forms.GroupBox groupBox2;
    /// <summary>
    /// Its items are display strings only. The CardInfoType objects they stand for are kept in its
    /// Tag in the same order.
    /// </summary>
    private System.Windows.Forms.ListBox lbLECards;
    /// <summary>
    /// The KIM account group sits inside this box, so relations can be edited only while a card is
    /// shown.
    /// </summary>
    private System.Windows.Forms.GroupBox gbCarddetails;
    private System.Windows.Forms.Button btnInitPin;
    private System.Windows.Forms.Button btnUnlockPin;
    /// <summary>
    /// Unlike the other PIN buttons it is not disabled in the designer, but fillDetailsBox and
    /// ClearDetailsBox set its state before a card is shown.
    /// </summary>
    private System.Windows.Forms.Button btnChangePin;
    private System.Windows.Forms.Label lblPinStatus;
    private System.Windows.Forms.Label label1;
    /// <summary>
    /// Its Text doubles as the card handle passed to ChangePin, UnblockPin and VerifyPin.
    /// ChangeOrInitPIN and btnVerifyPIN_Click warn and stop when it is empty.
    /// </summary>
    private System.Windows.Forms.Label lblCardhandle;
    private System.Windows.Forms.Label lblCardhandleLabel;
    /// <summary>
    /// Child of gbCarddetails, so it is disabled whenever the detail box is.
    /// </summary>
    private System.Windows.Forms.GroupBox bgHBA;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Button btnChangeQESPin;
    private System.Windows.Forms.Label lblComfortSignatureStatus;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.GroupBox gbKIMAccountRelation;
    private System.Windows.Forms.Label lblKIMAccounts;
    /// <summary>
    /// The designer sets MultiSelect to false and turns on CheckBoxes, so at most one account is
    /// selected at a time and its checkbox mirrors that selection.
    /// </summary>
    private System.Windows.Forms.ListView lvKIMAccounts;
    private System.Windows.Forms.Button btnSaveRelation;
    private System.Windows.Forms.Button btnDeleteRelation;
    private ColumnHeader colName;
    private System.Windows.Forms.Label lblICCSN;
    private Button btnOpenComfortSignatureDialog;
    /// <summary>
    /// ClearDetailsBox does not reset this button one by one. There it is disabled through the
    /// group, and fillDetailsBox sets it again for the next card.
    /// </summary>
    private Button btnVerifyPIN;
    private Button btnUnlockQESPin;
    private Button btnVerifyCertificates;
    /// <summary>
    /// Set while the page fills its lists. Setting DataSource and SelectedIndex raises
    /// SelectedIndexChanged, and the profile, card and account handlers return early while this is
    /// true, so no connector calls are made during setup.
    /// </summary>
    private bool initializing = false;
    /// <summary>
    /// Holds toolTip1, and Dispose releases it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Only builds the controls. The lists are filled later, in InitializePage.
    /// </summary>
    public ConnectorLECardManagementPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Both lists are filled after the base initialization. No profile is left selected, so the
    /// card list and details stay empty until the user picks a profile.
    /// </summary>
    protected override void InitializePage()
    {
        initializing = true;

        base.InitializePage();

        this.FillProfilesListbox();
        this.FillKIMAccountsListview();

        initializing = false;
    }

    private void FillProfilesListbox()
    {
        // Unbinding first forces a rebind from the current profile list. SelectedIndex -1 removes
        // the selection that binding would otherwise place on the first profile.
        this.lbProfiles.DataSource = null;
        try
        {
            // No DisplayMember is set, so the list box shows each profile through its ToString.
            List<ConnectorConfigProfile> allCCPs = PatientManagementOptions.ConnectorReaderProfiles;
            this.lbProfiles.DataSource = allCCPs;
            this.lbProfiles.SelectedIndex = -1;
        }
        catch (Exception ex)
        {
            // On failure the list stays unbound and the error text is shown to the user.
            MessageDialog.ShowError(SR.PMOptionPage_Error + ex.Message);
        }
    }

    private void FillKIMAccountsListview()
    {
        // The items and the Tag are both reset, so an empty account list leaves no stale entries
        // from an earlier fill.
        this.lvKIMAccounts.Items.Clear();
        this.lvKIMAccounts.Tag = null;

        // Unlike FillProfilesListbox, this call has no try/catch around it, so a service exception
        // propagates to InitializePage.
        IMedicalMessageService medMsgService = ServiceManager.GetService<IMedicalMessageService>();
        List<CommonAccountInfo> allKIMAccountInfos =
            medMsgService.GetAllAccountInfosForTransportMethod(MedicalMessageTransportMethod.KIM);
        // With no KIM accounts the Tag stays null, and relation loading and saving then do
        // nothing.
        if (!allKIMAccountInfos.IsNullOrEmpty())
        {
            // The Tag list and the ListView items are built in the same order, so item index i is
            // account i. loadCardRelations and GetRelationsFromInput both depend on this. Any
            // sorting or filtering of the items must be applied to the Tag list as well.
            this.lvKIMAccounts.Tag = allKIMAccountInfos;
            for (int i = 0; i < allKIMAccountInfos.Count; i++)
            {
                CommonAccountInfo cai = allKIMAccountInfos[i];
                // Item text example: AccountId 3 with the name "Empfang" gives "(3) Empfang".
                this.lvKIMAccounts.Items.Add("(" + cai.AccountId.ToString() + ") " + cai.AccountFriendlyName);
            }
        }
    }

    /// <summary>
    /// Rebuilds the detail box for one card. It sets the caption and labels, enables the PIN
    /// buttons from the card PIN status, sets the QES button label and state for HBA types, and
    /// writes the comfort-signature text. When no client can be built because no profile is
    /// selected, only the caption, labels and HBA buttons change, and the previous PIN status text
    /// and PIN type Tag remain.
    /// </summary>
    private void fillDetailsBox(CardInfoType cardinfo)
    {
        string detailstring = GetDetailsStringFromCardinfo(cardinfo);
        // Example: an SMCB held by "Praxis" in slot 2 gives the caption "Auswahl: SMCB/Inhaber:
        // Praxis/Slot: 2".
        this.gbCarddetails.Text = "Auswahl: " + detailstring;

        // Every PIN button starts disabled. The status switch below enables only the actions that
        // fit the status that was read. A null status leaves them all disabled.
        this.btnInitPin.Enabled = false;
        this.btnChangePin.Enabled = false;
        this.btnUnlockPin.Enabled = false;
        this.btnVerifyPIN.Enabled = false;
        this.btnUnlockQESPin.Enabled = false;

        // Re-enabled here because ClearDetailsBox disables the whole group.
        this.gbCarddetails.Enabled = true;
        this.lblCardhandle.Text = cardinfo.CardHandle;
        this.lblICCSN.Text = "ICCSN: " + cardinfo.Iccsn;

        // HBAx and HPC count as HBA for the QES and comfort-signature buttons.
        // GetAndShowComfortPinStatus also queries SMCB cards.
        bool isHBA = cardinfo.CardType == CardTypeType.HBAx || cardinfo.CardType == CardTypeType.HBA;
        btnOpenComfortSignatureDialog.Enabled = isHBA;
        btnChangeQESPin.Enabled = isHBA;

        var pinSvc = this.getTICService();
        if (pinSvc != null)
        {
            // The card's own PIN type is derived from its card type. The QES PIN is queried
            // separately further down.
            Pintype pintype = TIConnectorClientService.GetPinTypeFromCardType(cardinfo.CardType);
            // The Tag holds the PIN type of the shown card. The PIN buttons read it back with "as
            // Pintype?". ClearDetailsBox sets it to null, which makes those buttons report that
            // the PIN type could not be determined.
            this.lblCardhandle.Tag = pintype;
            // A null status means the connector gave no answer. The buttons stay disabled.
            PinStatusEnum? pinStatus = pinSvc.GetPinStatus(cardinfo.CardHandle, pintype);
            if (pinStatus.HasValue)
            {
                switch (pinStatus.Value)
                {
                    // The PIN is already verified, so changing it is offered and verifying it
                    // again is not.
                    case PinStatusEnum.VERIFIABLE:
                        this.lblPinStatus.Text = "PIN eingegeben und OK";
                        this.btnChangePin.Enabled = true;
                        break;
                    // Both statuses share one message and offer only initialisation, which
                    // ChangeOrInitPIN carries out as a PIN change.
                    case PinStatusEnum.EMPTY_PIN:
                    case PinStatusEnum.TRANSPORT_PIN:
                        this.lblPinStatus.Text = "Karte/Modul muss initialisiert werden (Transport-PIN/leere PIN)";
                        this.btnInitPin.Enabled = true;
                        break;
                    // While the card is blocked, unblocking is the only action offered.
                    case PinStatusEnum.BLOCKED:
                        this.lblPinStatus.Text = "Karte/Modul ist gesperrt.";
                        this.btnUnlockPin.Enabled = true;
                        break;
                    // The PIN has not been entered yet, so both verifying and changing are
                    // offered.
                    case PinStatusEnum.VERIFIABLE_LATER:
                        this.lblPinStatus.Text =
                            "PIN für Karte/Modul muss noch eingegeben werden (z.B. beim Lesen von eGKs)";
                        this.btnChangePin.Enabled = true;
                        this.btnVerifyPIN.Enabled = true;
                        break;
                    // Any other status shows "unbekannt" and leaves every PIN button disabled.
                    default:
                        this.lblPinStatus.Text = "unbekannt";
                        break;
                }
            }
            else
            {
                this.lblPinStatus.Text = "nicht ermittelbar";
            }

            if (isHBA)
            {
                // The signature PIN is queried separately. When it is blocked, only unblocking is
                // offered and changing is disabled.
                PinStatusEnum? qesPinStatus = pinSvc.GetPinStatus(cardinfo.CardHandle, Pintype.Pin_QES);
                if (qesPinStatus.HasValue)
                {
                    switch (qesPinStatus.Value)
                    {
                        // Only the label changes here. The button keeps the enabled state set from
                        // isHBA.
                        case PinStatusEnum.TRANSPORT_PIN:
                            this.btnChangeQESPin.Text = "QES-Transport-PIN ändern";
                            break;
                        case PinStatusEnum.BLOCKED:
                            // The label is written in every branch because the button text carries
                            // over from the card shown before, which may have had the transport
                            // wording.
                            this.btnChangeQESPin.Text = "QES-PIN ändern";
                            this.btnUnlockQESPin.Enabled = true;
                            this.btnChangeQESPin.Enabled = false;
                            break;
                        default:
                            this.btnChangeQESPin.Text = "QES-PIN ändern";
                            break;
                    }
                }
                else
                {
                    // Without an answer the default label is used, and the button stays enabled as
                    // set from isHBA.
                    this.btnChangeQESPin.Text = "QES-PIN ändern";
                }
            }

            // Called for every card type. The method itself decides which types are queried.
            this.GetAndShowComfortPinStatus(cardinfo, pinSvc);
        }
    }

    /// <summary>
    /// Writes only lblComfortSignatureStatus. Button states are left to fillDetailsBox.
    /// </summary>
    private void GetAndShowComfortPinStatus(CardInfoType cardinfo, TIConnectorClientService pinSvc)
    {
        if (cardinfo.CardType is CardTypeType.HBAx or CardTypeType.SMCB or CardTypeType.HBA)
        {
            ComfortSignatureStatus status = pinSvc.GetComfortSignatureStatus(cardinfo);
            if (status != null)
            {
                this.lblComfortSignatureStatus.Text = GetComfortSignatureStatusString(status);
            }
            else
            {
                // A null status here means the connector query returned nothing.
                this.lblComfortSignatureStatus.Text = "n/a (Information konnte nicht abgerufen werden)";
            }
        }
        else
        {
            this.lblComfortSignatureStatus.Text = "n/a (kein HBA)";
        }
    }

    /// <summary>
    /// Example: enabled with 250 signatures and 24 h, and a session with 10 left and 1.5 h, gives
    /// "Im Konnektor aktiviert: Ja;  maximal 250 Signaturen oder 24 Stunden; für diesen HBA
    /// aktiviert: Ja; Verbleibende Signaturen: 10; Verbleibende Zeit: 1,5 Stunden". Hours are
    /// doubles formatted in the current culture and are not rounded.
    /// </summary>
    private string GetComfortSignatureStatusString(ComfortSignatureStatus comfSigStatus)
    {
        StringBuilder sb = new StringBuilder();
        // The shown caller never passes null, because it handles a null status itself.
        if (comfSigStatus == null)
        {
            sb.Append("n/a (Information nicht vorhanden)");
        }
        else
        {
            sb.Append("Im Konnektor aktiviert: ");
            sb.Append(comfSigStatus.IsComfortSignatureEnabled ? "Ja; " : "Nein; ");
            if (comfSigStatus.IsComfortSignatureEnabled)
            {
                sb.Append(" maximal ");
                sb.Append(comfSigStatus.MaxSignatureCount.ToString());
                sb.Append(" Signaturen oder ");
                sb.Append(comfSigStatus.MaxValidityTimeSpan.TotalHours.ToString());
                sb.Append(" Stunden; ");
            }

            sb.Append("für diesen HBA aktiviert: ");
            // "Nein" has no trailing separator. Example: disabled in the connector and no session
            // gives "Im Konnektor aktiviert: Nein; für diesen HBA aktiviert: Nein".
            sb.Append(comfSigStatus.HasHBASession ? "Ja; " : "Nein");
            if (comfSigStatus.HasHBASession)
            {
                sb.Append("Verbleibende Signaturen: ");
                sb.Append(comfSigStatus.RemainingCount.ToString());
                sb.Append("; Verbleibende Zeit: ");
                sb.Append(comfSigStatus.RemainingValidityTimeSpan.TotalHours.ToString());
                sb.Append(" Stunden");
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Resets the detail box to its no-card state. The empty lblCardhandle text makes
    /// ChangeOrInitPIN and btnVerifyPIN_Click refuse to act. lblComfortSignatureStatus and the QES
    /// button label keep their last values but are disabled with the group.
    /// </summary>
    private void ClearDetailsBox()
    {
        this.gbCarddetails.Text = "Gewählte Karte oder Hardwaremodul";
        this.lblCardhandle.Text = String.Empty;
        this.lblICCSN.Text = "ICCSN: ";
        this.lblCardhandle.Tag = null;
        this.lblPinStatus.Text = String.Empty;
        this.btnInitPin.Enabled = false;
        this.btnChangePin.Enabled = false;
        this.btnUnlockPin.Enabled = false;
        // Disabling the group disables every child control, including the buttons that are not
        // reset one by one above.
        this.gbCarddetails.Enabled = false;
    }

    /// <summary>
    /// Deselects and unchecks every selected account item. Checked items that are not selected, and
    /// all relation Tags, are left as they are.
    /// </summary>
    private void ClearKimAccountsSelection()
    {
        if ((this.lvKIMAccounts.Items == null) || (this.lvKIMAccounts.SelectedItems.Count == 0))
            return;

        // Walks backwards because deselecting removes the item from the live SelectedItems
        // collection, which would shift later indices in a forward loop.
        for (int i = this.lvKIMAccounts.SelectedItems.Count - 1; i >= 0; i--)
        {
            ListViewItem lvi = this.lvKIMAccounts.SelectedItems[i];
            lvi.Selected = false;
            lvi.Checked = false;
        }
    }

    /// <summary>
    /// The flow is: check that a card is shown, build a client, pick the PIN type, call ChangePin,
    /// then report and refresh. A null result from ChangePin shows nothing and skips the refresh.
    /// </summary>
    private void ChangeOrInitPIN(object sender, EventArgs e)
    {
        bool initpin = false;
        bool qespin = false;

        // One handler serves three buttons, told apart by their Name. Renaming btnInitPin or
        // btnChangeQESPin in the designer silently turns the action into a plain card-PIN change.
        if (sender is Button btn)
        {
            if (btn.Name == "btnInitPin")
            {
                initpin = true;
            }

            if (btn.Name == "btnChangeQESPin")
            {
                qespin = true;
            }
        }

        if (!string.IsNullOrEmpty(this.lblCardhandle.Text))
        {
            var tiService = this.getTICService();
            if (tiService != null)
            {
                Pintype? pt = this.lblCardhandle.Tag as Pintype?;
                if (qespin)
                {
                    // The QES button always works on the signature PIN, whatever PIN type the card
                    // itself uses.
                    pt = Pintype.Pin_QES;
                }

                if (pt.HasValue)
                {
                    string message;
                    // The out message is handed to GetPinResultMsg together with the result code
                    // to build the text shown to the user.
                    PinResultEnum? pincresult = tiService.ChangePin(this.lblCardhandle.Text, pt.Value, out message);
                    if (pincresult.HasValue)
                    {
                        // "initpin" only changes the wording of the result. Initialisation and
                        // change both go through ChangePin.
                        string resultmsg = tiService.GetPinResultMsg(pincresult.Value,
                            initpin ? "PIN-Initialisierung" : "PIN-Änderung",
                            message);
                        MessageBox.Show(resultmsg, "Ergebnis", MessageBoxButtons.OK);
                        // Re-reading the card afterwards lets the button states follow the new PIN
                        // status.
                        this.RefreshDetails();
                    }
                }
                else
                {
                    MessageBox.Show("Der PIN-Typ konnte nicht bestimmt werden.", "Abbruch", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Der Konnektor-Service konnte nicht initialisiert werden.", "Abbruch",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        else
        {
            MessageBox.Show("Es konnte keine Karte ermittelt werden. Bitte wählen Sie zuerst (oder erneut) eine Karte aus!", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// Marks the account items linked to the card's ICCSN and puts the number of matched relations
    /// into the group caption.
    /// </summary>
    private void loadCardRelations(CardInfoType cardinfo)
    {
        // Clears the previous card's checks, selections and relation Tags before the new card's
        // relations are applied.
        foreach (ListViewItem lvi in this.lvKIMAccounts.Items)
        {
            lvi.Checked = false;
            lvi.Tag = null;
            lvi.Selected = false;
        }

        this.gbKIMAccountRelation.Text = "Zuordnung zu einem KIM-Konto";
        // The relation objects returned by the query are kept in item Tags after the service is
        // disposed, and save and delete later use them.
        using (var pms = ServiceManager.GetService<IPatientManagementService>())
        {
            var relations = pms.Get_AllCardRelations_ForCard(cardinfo.Iccsn);
            if (!relations.IsNullOrEmpty())
            {
                // Example: three stored relations, two of whose accounts are in the list, give the
                // caption "Zuordnung zu einem KIM-Konto (2)".
                int accounts = 0;
                List<CommonAccountInfo> allKIMAccountInfos = this.lvKIMAccounts.Tag as List<CommonAccountInfo>;
                // Without an account list, nothing is matched and the caption falls back to the
                // plain text.
                if (!allKIMAccountInfos.IsNullOrEmpty())
                {
                    foreach (KIMAccountCardRelation relation in relations)
                    {
                        // Relations are matched by AccountId. A relation whose account is not in
                        // the list is skipped and not counted in the heading.
                        int accidx = allKIMAccountInfos.FindIndex(cai => cai.AccountId == relation.KIMAccountId);
                        if (accidx >= 0)
                        {
                            // lvKIMAccounts_ItemCheck makes the check state follow selection. The
                            // Selected assignment on the next line, through
                            // lvKIMAccounts_SelectedIndexChanged, is what keeps these items
                            // checked.
                            this.lvKIMAccounts.Items[accidx].Checked = true;
                            this.lvKIMAccounts.Items[accidx].Selected = true;
                            // The Tag marks an account that already has a stored relation.
                            // GetRelationsFromInput reuses this object, with its RelationId,
                            // instead of building a new relation.
                            this.lvKIMAccounts.Items[accidx].Tag = relation;
                            accounts++;
                        }
                    }
                }

                if (accounts > 0)
                {
                    this.gbKIMAccountRelation.Text = "Zuordnung zu einem KIM-Konto (" + accounts.ToString() + ")";
                }
                else
                {
                    this.gbKIMAccountRelation.Text = "Zuordnung zu einem KIM-Konto";
                }
            }
        }
    }

    /// <summary>
    /// The detail box and account selection are cleared first, so deselecting a profile leaves the
    /// details empty. The card list is rebuilt only when a profile is actually selected.
    /// </summary>
    private void lbProfiles_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (this.initializing) return;

        this.ClearDetailsBox();
        this.ClearKimAccountsSelection();
        if (this.lbProfiles.SelectedItem == null) return;

        this.lbLECards.Tag = null;
        this.lbLECards.Items.Clear();
        var tiService = this.getTICService();
        if (tiService != null)
        {
            ConnectorConfigProfile ccp = this.lbProfiles.SelectedItem as ConnectorConfigProfile;
            // Cards are requested for the profile's CardTerminalID. An empty result gives an empty
            // list box with an empty, non-null Tag.
            List<CardInfoType> proveCards = tiService.GetLECardInfosForTerminal(ccp.CardTerminalID);
            foreach (CardInfoType cardinfo in proveCards)
            {
                string resultstring = this.GetDetailsStringFromCardinfo(cardinfo);
                this.lbLECards.Items.Add(resultstring);
            }

            // The Tag is assigned after the loop. Until then, RefreshDetails and the other
            // handlers find no card list and do nothing.
            this.lbLECards.Tag = proveCards;
        }
    }

    /// <summary>
    /// Builds a new client for the profile selected at the moment of the call, every time. Returns
    /// null when no profile is selected, and every caller checks for that.
    /// </summary>
    private TIConnectorClientService getTICService()
    {
        TIConnectorClientService result = null;
        ConnectorConfigProfile ccp = this.lbProfiles.SelectedItem as ConnectorConfigProfile;
        if (ccp != null)
        {
            result = new TIConnectorClientService(ccp);
        }

        return result;
    }

    /// <summary>
    /// Example: card type SMCB, holder "Praxis", slot 2 gives "SMCB/Inhaber: Praxis/Slot: 2".
    /// </summary>
    private string GetDetailsStringFromCardinfo(CardInfoType card)
    {
        StringBuilder bld = new StringBuilder();
        bld.Append(card.CardType.ToString());
        bld.Append("/Inhaber: ");
        bld.Append(card.CardHolderName);
        bld.Append("/Slot: ");
        bld.Append(card.SlotId);
        return bld.ToString();
    }

    /// <summary>
    /// Each card selection queries the connector again through RefreshDetails.
    /// </summary>
    private void lbLECards_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (this.initializing) return;

        this.RefreshDetails();
    }

    /// <summary>
    /// Called after a card selection and after PIN, unblock, verify and comfort-signature actions,
    /// so each of them re-reads the PIN status and relations for the current selection. With no
    /// card selected it clears the details and the account selection instead.
    /// </summary>
    private void RefreshDetails()
    {
        if (this.lbLECards.SelectedItem == null)
        {
            this.ClearDetailsBox();
            this.ClearKimAccountsSelection();
        }
        else
        {
            List<CardInfoType> cardList = this.lbLECards.Tag as List<CardInfoType>;
            if (cardList != null)
            {
                // The SelectedIndex lines up with the Tag list because
                // lbProfiles_SelectedIndexChanged adds the items and builds the list in the same
                // loop.
                CardInfoType cardinfo = cardList[this.lbLECards.SelectedIndex];
                this.fillDetailsBox(cardinfo);
                // Relations are loaded after the details and replace any unsaved account checks
                // the user made.
                this.loadCardRelations(cardinfo);
            }
        }
    }

    /// <summary>
    /// Unblocks the card's own PIN with the PUK through the connector. Unlike ChangeOrInitPIN, an
    /// empty handle, a missing client or an unknown PIN type end without any message.
    /// </summary>
    private void btnUnlockPin_Click(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(this.lblCardhandle.Text))
        {
            var tiService = this.getTICService();
            if (tiService != null)
            {
                Pintype? pt = this.lblCardhandle.Tag as Pintype?;
                if (pt.HasValue)
                {
                    string message;
                    bool setNewPin = false;
                    // A YesNo box offers no cancel, so once the question is answered the unblock
                    // always runs. "No" restores the PIN from the PIN letter instead of setting a
                    // new one.
                    if (MessageBox.Show(
                            "Möchten Sie nach dem Entsperren (durch Eingabe der PUK) eine neue PIN vergeben (andernfalls wird die PIN aus dem PIN-Begleitbrief wiederhergestellt)?",
                            "Bestätigung erforderlich", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        setNewPin = true;
                    }

                    PinResultEnum? pincresult =
                        tiService.UnblockPin(this.lblCardhandle.Text, pt.Value, setNewPin, out message);
                    if (pincresult.HasValue)
                    {
                        string resultmsg = tiService.GetPinResultMsg(pincresult.Value, "Entsperrung", message);
                        MessageBox.Show(resultmsg, "Ergebnis", MessageBoxButtons.OK);
                        this.RefreshDetails();
                    }
                }
            }
        }
    }

    private void lvKIMAccounts_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (this.initializing) return;

        // Save and delete are enabled only while an account is selected. The check state is then
        // synced to the selection.
        if (this.lvKIMAccounts.SelectedIndices.Count == 0)
        {
            this.btnSaveRelation.Enabled = false;
            this.btnDeleteRelation.Enabled = false;
        }
        else
        {
            this.btnSaveRelation.Enabled = true;
            this.btnDeleteRelation.Enabled = true;

            // Each Checked assignment raises ItemCheck, where lvKIMAccounts_ItemCheck again forces
            // the value to match the selection, so the two handlers agree.
            foreach (ListViewItem lv in lvKIMAccounts.Items)
            {
                if (lv.Selected)
                {
                    if (!lv.Checked)
                    {
                        lv.Checked = true;
                    }
                }
                else
                {
                    if (lv.Checked)
                    {
                        lv.Checked = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Deletes only relations that are already stored. GetRelationsFromInput also builds new
    /// objects for selected accounts without a relation, and RemoveAll drops any object not found
    /// by reference in an item Tag. Example: selecting an account with no stored relation yields
    /// one new object, RemoveAll removes it, and then no question is asked and nothing is deleted.
    /// </summary>
    private void btnDeleteRelation_Click(object sender, EventArgs e)
    {
        var relationsToDelete = this.GetRelationsFromInput();
        relationsToDelete.RemoveAll(relation => !this.IsStoredRelation(relation));
        if (!relationsToDelete.IsNullOrEmpty())
        {
            // A count of 1 gives "Zuordnung"; any higher count gives "Zuordnungen".
            string msgIntro = relationsToDelete.Count > 1 ? "Zuordnungen" : "Zuordnung";
            if (MessageBox.Show("Möchten Sie diese " + msgIntro + " wirklich löschen?", "Bestätigung erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (var pms = ServiceManager.GetService<IPatientManagementService>())
                {
                    foreach (KIMAccountCardRelation relation in relationsToDelete)
                    {
                        // Deleted by RelationId, which a stored relation got either from the query
                        // in loadCardRelations or from btnSaveRelation_Click.
                        pms.DeleteKIMAccountCardRelation(relation.RelationId);
                    }
                }

                List<CardInfoType> cardList = this.lbLECards.Tag as List<CardInfoType>;
                if (cardList != null)
                {
                    // A SelectedIndex of -1 leaves cardinfo null and skips the reload.
                    CardInfoType cardinfo = this.lbLECards.SelectedIndex >= 0 ? cardList[this.lbLECards.SelectedIndex] : null;
                    if (cardinfo != null)
                    {
                        // Reloading clears the Tags, so deleted relations are no longer offered
                        // for deletion.
                        this.loadCardRelations(cardinfo);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Compares references, not ids. A relation counts as stored only if it is the very object held
    /// in some item's Tag, and only loadCardRelations and btnSaveRelation_Click put relations
    /// there.
    /// </summary>
    private bool IsStoredRelation(KIMAccountCardRelation relation)
    {
        foreach (ListViewItem lvi in this.lvKIMAccounts.Items)
        {
            if (ReferenceEquals(lvi.Tag, relation)) return true;
        }

        return false;
    }

    /// <summary>
    /// Maps each selected account item to a relation for the selected card. It uses the stored
    /// relation from the item's Tag if there is one, otherwise a new unsaved relation. The result
    /// follows the order of SelectedIndices, and btnSaveRelation_Click relies on that order when it
    /// writes results back.
    /// </summary>
    private List<KIMAccountCardRelation> GetRelationsFromInput()
    {
        List<KIMAccountCardRelation> result = new List<KIMAccountCardRelation>();
        List<CardInfoType> cardList = this.lbLECards.Tag as List<CardInfoType>;
        if (cardList != null)
        {
            CardInfoType cardinfo = cardList[this.lbLECards.SelectedIndex];
            List<CommonAccountInfo> allKIMAccountInfos = this.lvKIMAccounts.Tag as List<CommonAccountInfo>;
            if (!allKIMAccountInfos.IsNullOrEmpty())
            {
                foreach (int lvidx in this.lvKIMAccounts.SelectedIndices)
                {
                    // loadCardRelations resets all item Tags for each card, so a relation found
                    // here belongs to the card now selected.
                    if (this.lvKIMAccounts.Items[lvidx].Tag is KIMAccountCardRelation)
                    {
                        result.Add(this.lvKIMAccounts.Items[lvidx].Tag as KIMAccountCardRelation);
                    }
                    else
                    {
                        // New relation for an account that has none yet. With ICCSN "X1" and
                        // AccountId 7, DisplayName is "X17", because there is no separator.
                        KIMAccountCardRelation relation = new KIMAccountCardRelation();
                        relation.Card_ICCSN = cardinfo.Iccsn;
                        relation.KIMAccountId = allKIMAccountInfos[lvidx].AccountId;
                        relation.DisplayName = cardinfo.Iccsn + allKIMAccountInfos[lvidx].AccountId.ToString();
                        // A praxis account is recognised only by the runtime type of the account
                        // info.
                        relation.IsPraxisAccount = allKIMAccountInfos[lvidx] is KIMPraxisAccountInfo ? true : false;
                        result.Add(relation);
                    }
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Saves every relation from GetRelationsFromInput, stored or new, so an existing relation is
    /// sent again with its RelationId. The count in the group caption is updated only when the card
    /// is loaded again.
    /// </summary>
    private void btnSaveRelation_Click(object sender, EventArgs e)
    {
        var relationsToSave = this.GetRelationsFromInput();
        if (!relationsToSave.IsNullOrEmpty())
        {
            using (var pms = ServiceManager.GetService<IPatientManagementService>())
            {
                foreach (KIMAccountCardRelation relation in relationsToSave)
                {
                    // For relations taken from an item's Tag, the returned id is written onto that
                    // same object.
                    relation.RelationId = pms.SaveKIMAccountCardRelation(relation);
                }
            }

            // Writes each saved relation into the Tag of the item it came from. Index i of the
            // result matches SelectedIndices[i] because GetRelationsFromInput built the result in
            // that order. From then on IsStoredRelation finds the relation, so it can be deleted
            // without a reload.
            for (int i = 0; i < relationsToSave.Count; i++)
            {
                this.lvKIMAccounts.Items[this.lvKIMAccounts.SelectedIndices[i]].Tag = relationsToSave[i];
            }
        }
    }

    /// <summary>
    /// A user click can never set a checkbox on its own. The new value is forced to match
    /// selection, so only selected items are checked.
    /// </summary>
    private void lvKIMAccounts_ItemCheck(object sender, ItemCheckEventArgs e)
    {
        // Example: clicking the box of an unselected item sets NewValue to Unchecked, so the click
        // changes nothing.
        if (!this.lvKIMAccounts.SelectedIndices.Contains(e.Index))
        {
            e.NewValue = CheckState.Unchecked;
        }
        else
        {
            e.NewValue = CheckState.Checked;
        }
    }

    /// <summary>
    /// Uses the same checks and messages as ChangeOrInitPIN, but calls VerifyPin with the card's
    /// own PIN type from the Tag.
    /// </summary>
    private void btnVerifyPIN_Click(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(this.lblCardhandle.Text))
        {
            var tiService = this.getTICService();
            if (tiService != null)
            {
                Pintype? pt = this.lblCardhandle.Tag as Pintype?;
                if (pt.HasValue)
                {
                    string message;
                    PinResultEnum? pincresult = tiService.VerifyPin(this.lblCardhandle.Text, pt.Value, out message);
                    if (pincresult.HasValue)
                    {
                        string resultmsg =
                            tiService.GetPinResultMsg(pincresult.Value, "Freischalten/Verifizieren", message);
                        MessageBox.Show(resultmsg, "Ergebnis", MessageBoxButtons.OK);
                        this.RefreshDetails();
                    }
                }
                else
                {
                    MessageBox.Show("Der PIN-Typ konnte nicht bestimmt werden.", "Abbruch", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Der Konnektor-Service konnte nicht initialisiert werden.", "Abbruch",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        else
        {
            MessageBox.Show("Es konnte keine Karte ermittelt werden. Bitte wählen Sie zuerst (oder erneut) eine Karte aus!", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// No card or profile is passed to the dialog. The page only refreshes its own view afterwards.
    /// </summary>
    private void btnOpenComfortSignatureDialog_Click(object sender, EventArgs e)
    {
        using ComfortSignatureDialog csd = new ComfortSignatureDialog();
        // Refreshes only on OK, because the comfort-signature status may have changed.
        if (csd.ShowDialog(AppRuntime.MainWindow) == DialogResult.OK)
        {
            this.RefreshDetails();
        }
    }

    /// <summary>
    /// Unblocks the QES PIN of the shown card without reading the PIN type Tag. An empty handle or
    /// a missing client ends without a message.
    /// </summary>
    private void btnUnlockQESPin_Click(object sender, EventArgs e)
    {
        if (!String.IsNullOrEmpty(this.lblCardhandle.Text))
        {
            var tiService = this.getTICService();
            if (tiService != null)
            {
                string message;
                bool setNewPin = false;
                // Unlike the card-PIN unblock, no question is asked here. setNewPin is always
                // false.
                PinResultEnum? pincresult =
                    tiService.UnblockPin(this.lblCardhandle.Text, Pintype.Pin_QES, setNewPin, out message);
                if (pincresult.HasValue)
                {
                    string resultmsg = tiService.GetPinResultMsg(pincresult.Value, "Entsperrung", message);
                    MessageBox.Show(resultmsg, "Ergebnis", MessageBoxButtons.OK);
                    this.RefreshDetails();
                }
            }
        }
    }

    /// <summary>
    /// Asks the connector to verify the selected card's certificates and shows one message with the
    /// type and status of each certificate. The card is taken from the list selection, not from
    /// lblCardhandle.
    /// </summary>
    private void btnVerifyCertificates_Click(object sender, EventArgs e)
    {
        var cards = this.lbLECards.Tag as List<CardInfoType>;
        if (cards != null)
        {
            var cardinfo = cards[this.lbLECards.SelectedIndex];
            var pinSvc = this.getTICService();
            if (pinSvc != null)
            {
                var cardCertStates = pinSvc.VerifyCardCertificates(cardinfo);
                // A null or empty result shows "Kein Status verfügbar" instead of an empty box.
                if (!cardCertStates.IsNullOrEmpty())
                {
                    StringBuilder bld = new StringBuilder();
                    bool errorPresent = false;
                    bool warningPresent = false;
                    foreach (var cardCertState in cardCertStates)
                    {
                        // Entries are divided by a separator line. The first entry gets none
                        // because the builder is still empty.
                        if (bld.Length > 0)
                        {
                            bld.AppendLine("----------------");
                        }

                        bld.Append("Zertifikatstyp: ");
                        bld.Append(cardCertState.ZertifikatsTyp.ToDescription());
                        bld.Append("; Status: ");
                        bld.AppendLine(cardCertState.VerificationStatus.ToDescription());
                        // A warning or error counts when either of the two result fields,
                        // VerifyType or ResultType, reports it.
                        if ((cardCertState.VerifyType == CardCertificateVerifyResultType.WARNING) ||
                            (cardCertState.ResultType == CardCertificateResultType.WARNING))
                            warningPresent = true;
                        if ((cardCertState.VerifyType == CardCertificateVerifyResultType.ERROR) ||
                            (cardCertState.ResultType == CardCertificateResultType.ERROR))
                            errorPresent = true;
                        // Details are added only for certificates whose status is not OK.
                        if (cardCertState.VerificationStatus != CardCertificateVerificationStatus.VERIFICATION_STATUS_OK)
                        {
                            bld.AppendLine();
                            bld.Append(cardCertState.Details);
                        }
                    }

                    MessageBoxIcon mboIcon = MessageBoxIcon.Information;
                    // Error outranks warning, and warning outranks information, because the error
                    // test is applied last.
                    if (warningPresent) mboIcon = MessageBoxIcon.Warning;
                    if (errorPresent) mboIcon = MessageBoxIcon.Error;
                    MessageBox.Show(bld.ToString(), "Status der Kartenzertifikate:", MessageBoxButtons.OK, mboIcon);
                }
                else
                {
                    MessageBox.Show("Kein Status verfügbar", "Abbruch", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
        }
    }

    /// <summary>
    /// Disposes the designer container, which owns toolTip1. The child controls are disposed by the
    /// base class through its Controls collection.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and wires the events. btnInitPin, btnChangePin and btnChangeQESPin share
    /// ChangeOrInitPIN, gbCarddetails starts disabled, and lvKIMAccounts has checkboxes with single
    /// selection.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        groupBox1 = new GroupBox();
        this.lbProfiles = new System.Windows.Forms.ListBox();
        groupBox2 = new GroupBox();
        this.lbLECards = new System.Windows.Forms.ListBox();
        this.gbCarddetails = new System.Windows.Forms.GroupBox();
        this.btnVerifyCertificates = new System.Windows.Forms.Button();
        this.btnVerifyPIN = new System.Windows.Forms.Button();
        this.lblICCSN = new System.Windows.Forms.Label();
        this.gbKIMAccountRelation = new System.Windows.Forms.GroupBox();
        this.btnDeleteRelation = new System.Windows.Forms.Button();
        this.btnSaveRelation = new System.Windows.Forms.Button();
        this.lvKIMAccounts = new System.Windows.Forms.ListView();
        this.colName = new System.Windows.Forms.ColumnHeader();
        this.lblKIMAccounts = new System.Windows.Forms.Label();
        this.bgHBA = new System.Windows.Forms.GroupBox();
        this.btnUnlockQESPin = new System.Windows.Forms.Button();
        this.btnOpenComfortSignatureDialog = new System.Windows.Forms.Button();
        this.lblComfortSignatureStatus = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.btnChangeQESPin = new System.Windows.Forms.Button();
        this.lblCardhandle = new System.Windows.Forms.Label();
        this.lblCardhandleLabel = new System.Windows.Forms.Label();
        this.btnInitPin = new System.Windows.Forms.Button();
        this.btnUnlockPin = new System.Windows.Forms.Button();
        this.btnChangePin = new System.Windows.Forms.Button();
        this.lblPinStatus = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        groupBox1.SuspendLayout();
        groupBox2.SuspendLayout();
        this.gbCarddetails.SuspendLayout();
        this.gbKIMAccountRelation.SuspendLayout();
        this.bgHBA.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBox1
        // 
        groupBox1.Controls.Add(this.lbProfiles);
        groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
        groupBox1.Location = new System.Drawing.Point(0, 0);
        groupBox1.Name = "groupBox1";
        groupBox1.Size = new System.Drawing.Size(400, 56);
        groupBox1.TabIndex = 0;
        groupBox1.TabStop = false;
        groupBox1.Text = "Vorhandene Konnektorprofile";
        // 
        // lbProfiles
        // 
        this.lbProfiles.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lbProfiles.FormattingEnabled = true;
        this.lbProfiles.Location = new System.Drawing.Point(3, 16);
        this.lbProfiles.Name = "lbProfiles";
        this.lbProfiles.Size = new System.Drawing.Size(394, 37);
        this.lbProfiles.TabIndex = 0;
        this.lbProfiles.SelectedIndexChanged += new System.EventHandler(this.lbProfiles_SelectedIndexChanged);
        // 
        // groupBox2
        // 
        groupBox2.Controls.Add(this.lbLECards);
        groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
        groupBox2.Location = new System.Drawing.Point(0, 56);
        groupBox2.Name = "groupBox2";
        groupBox2.Size = new System.Drawing.Size(400, 59);
        groupBox2.TabIndex = 1;
        groupBox2.TabStop = false;
        groupBox2.Text = "Vorhandene Leistungserbringerkarten (LE-Karten => HBA, SMC-B, SMC-K)";
        // 
        // lbLECards
        // 
        this.lbLECards.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lbLECards.FormattingEnabled = true;
        this.lbLECards.Location = new System.Drawing.Point(3, 16);
        this.lbLECards.Name = "lbLECards";
        this.lbLECards.Size = new System.Drawing.Size(394, 40);
        this.lbLECards.TabIndex = 0;
        this.lbLECards.SelectedIndexChanged += new System.EventHandler(this.lbLECards_SelectedIndexChanged);
        // 
        // gbCarddetails
        // 
        this.gbCarddetails.Controls.Add(this.btnVerifyCertificates);
        this.gbCarddetails.Controls.Add(this.btnVerifyPIN);
        this.gbCarddetails.Controls.Add(this.lblICCSN);
        this.gbCarddetails.Controls.Add(this.gbKIMAccountRelation);
        this.gbCarddetails.Controls.Add(this.bgHBA);
        this.gbCarddetails.Controls.Add(this.lblCardhandle);
        this.gbCarddetails.Controls.Add(this.lblCardhandleLabel);
        this.gbCarddetails.Controls.Add(this.btnInitPin);
        this.gbCarddetails.Controls.Add(this.btnUnlockPin);
        this.gbCarddetails.Controls.Add(this.btnChangePin);
        this.gbCarddetails.Controls.Add(this.lblPinStatus);
        this.gbCarddetails.Controls.Add(this.label1);
        this.gbCarddetails.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbCarddetails.Enabled = false;
        this.gbCarddetails.Location = new System.Drawing.Point(0, 115);
        this.gbCarddetails.Name = "gbCarddetails";
        this.gbCarddetails.Size = new System.Drawing.Size(400, 336);
        this.gbCarddetails.TabIndex = 2;
        this.gbCarddetails.TabStop = false;
        this.gbCarddetails.Text = "Gewählte Karte oder Hardwaremodul";
        // 
        // btnVerifyCertificates
        // 
        this.btnVerifyCertificates.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnVerifyCertificates.Location = new System.Drawing.Point(302, 102);
        this.btnVerifyCertificates.Name = "btnVerifyCertificates";
        this.btnVerifyCertificates.Size = new System.Drawing.Size(95, 22);
        this.btnVerifyCertificates.TabIndex = 11;
        this.btnVerifyCertificates.Text = "Zertifikats-Status";
        this.btnVerifyCertificates.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.btnVerifyCertificates.UseVisualStyleBackColor = true;
        this.btnVerifyCertificates.Click += new System.EventHandler(this.btnVerifyCertificates_Click);
        // 
        // btnVerifyPIN
        // 
        this.btnVerifyPIN.FlatAppearance.BorderSize = 2;
        this.btnVerifyPIN.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnVerifyPIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.btnVerifyPIN.Location = new System.Drawing.Point(302, 41);
        this.btnVerifyPIN.Name = "btnVerifyPIN";
        this.btnVerifyPIN.Size = new System.Drawing.Size(95, 37);
        this.btnVerifyPIN.TabIndex = 10;
        this.btnVerifyPIN.Text = "Karte freigeben (PIN verifizieren)";
        this.toolTip1.SetToolTip(this.btnVerifyPIN, "Geben Sie hier Ihre Karte für den täglichen Gebrauch frei");
        this.btnVerifyPIN.UseVisualStyleBackColor = true;
        this.btnVerifyPIN.Click += new System.EventHandler(this.btnVerifyPIN_Click);
        // 
        // lblICCSN
        // 
        this.lblICCSN.AutoSize = true;
        this.lblICCSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.lblICCSN.ForeColor = System.Drawing.SystemColors.GrayText;
        this.lblICCSN.Location = new System.Drawing.Point(6, 102);
        this.lblICCSN.Name = "lblICCSN";
        this.lblICCSN.Size = new System.Drawing.Size(42, 13);
        this.lblICCSN.TabIndex = 9;
        this.lblICCSN.Text = "ICCSN:";
        // 
        // gbKIMAccountRelation
        // 
        this.gbKIMAccountRelation.Controls.Add(this.btnDeleteRelation);
        this.gbKIMAccountRelation.Controls.Add(this.btnSaveRelation);
        this.gbKIMAccountRelation.Controls.Add(this.lvKIMAccounts);
        this.gbKIMAccountRelation.Controls.Add(this.lblKIMAccounts);
        this.gbKIMAccountRelation.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.gbKIMAccountRelation.Location = new System.Drawing.Point(3, 241);
        this.gbKIMAccountRelation.Margin = new System.Windows.Forms.Padding(2);
        this.gbKIMAccountRelation.Name = "gbKIMAccountRelation";
        this.gbKIMAccountRelation.Padding = new System.Windows.Forms.Padding(2);
        this.gbKIMAccountRelation.Size = new System.Drawing.Size(394, 92);
        this.gbKIMAccountRelation.TabIndex = 8;
        this.gbKIMAccountRelation.TabStop = false;
        this.gbKIMAccountRelation.Text = "Zuordnung zu einem KIM-Konto";
        // 
        // btnDeleteRelation
        // 
        this.btnDeleteRelation.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnDeleteRelation.Enabled = false;
        this.btnDeleteRelation.Image = global::Dorrezo.Evlerio.Module.Patient.Properties.Resources.profiledelete;
        this.btnDeleteRelation.Location = new System.Drawing.Point(354, 23);
        this.btnDeleteRelation.Margin = new System.Windows.Forms.Padding(2);
        this.btnDeleteRelation.Name = "btnDeleteRelation";
        this.btnDeleteRelation.Size = new System.Drawing.Size(28, 27);
        this.btnDeleteRelation.TabIndex = 3;
        this.toolTip1.SetToolTip(this.btnDeleteRelation, "Diese Zuordnung löschen\r\n");
        this.btnDeleteRelation.UseVisualStyleBackColor = true;
        this.btnDeleteRelation.Click += new System.EventHandler(this.btnDeleteRelation_Click);
        // 
        // btnSaveRelation
        // 
        this.btnSaveRelation.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnSaveRelation.Enabled = false;
        this.btnSaveRelation.Image = global::Dorrezo.Evlerio.Module.Patient.Properties.Resources.Save_small;
        this.btnSaveRelation.Location = new System.Drawing.Point(325, 23);
        this.btnSaveRelation.Margin = new System.Windows.Forms.Padding(2);
        this.btnSaveRelation.Name = "btnSaveRelation";
        this.btnSaveRelation.Size = new System.Drawing.Size(26, 27);
        this.btnSaveRelation.TabIndex = 2;
        this.toolTip1.SetToolTip(this.btnSaveRelation, "Diese Zuordnung speichern");
        this.btnSaveRelation.UseVisualStyleBackColor = true;
        this.btnSaveRelation.Click += new System.EventHandler(this.btnSaveRelation_Click);
        // 
        // lvKIMAccounts
        // 
        this.lvKIMAccounts.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
        this.lvKIMAccounts.CheckBoxes = true;
        this.lvKIMAccounts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName});
        this.lvKIMAccounts.FullRowSelect = true;
        this.lvKIMAccounts.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
        this.lvKIMAccounts.HideSelection = false;
        this.lvKIMAccounts.Location = new System.Drawing.Point(84, 23);
        this.lvKIMAccounts.Margin = new System.Windows.Forms.Padding(2);
        this.lvKIMAccounts.MultiSelect = false;
        this.lvKIMAccounts.Name = "lvKIMAccounts";
        this.lvKIMAccounts.ShowGroups = false;
        this.lvKIMAccounts.ShowItemToolTips = true;
        this.lvKIMAccounts.Size = new System.Drawing.Size(240, 55);
        this.lvKIMAccounts.TabIndex = 1;
        this.lvKIMAccounts.UseCompatibleStateImageBehavior = false;
        this.lvKIMAccounts.View = System.Windows.Forms.View.Details;
        this.lvKIMAccounts.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvKIMAccounts_ItemCheck);
        this.lvKIMAccounts.SelectedIndexChanged += new System.EventHandler(this.lvKIMAccounts_SelectedIndexChanged);
        // 
        // colName
        // 
        this.colName.Text = "Bezeichnung";
        this.colName.Width = 260;
        // 
        // lblKIMAccounts
        // 
        this.lblKIMAccounts.Location = new System.Drawing.Point(8, 23);
        this.lblKIMAccounts.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.lblKIMAccounts.Name = "lblKIMAccounts";
        this.lblKIMAccounts.Size = new System.Drawing.Size(73, 27);
        this.lblKIMAccounts.TabIndex = 0;
        this.lblKIMAccounts.Text = "Vorhandene KIM-Konten:";
        // 
        // bgHBA
        // 
        this.bgHBA.Controls.Add(this.btnUnlockQESPin);
        this.bgHBA.Controls.Add(this.btnOpenComfortSignatureDialog);
        this.bgHBA.Controls.Add(this.lblComfortSignatureStatus);
        this.bgHBA.Controls.Add(this.label2);
        this.bgHBA.Controls.Add(this.btnChangeQESPin);
        this.bgHBA.Location = new System.Drawing.Point(3, 123);
        this.bgHBA.Name = "bgHBA";
        this.bgHBA.Size = new System.Drawing.Size(394, 114);
        this.bgHBA.TabIndex = 7;
        this.bgHBA.TabStop = false;
        this.bgHBA.Text = "Signatur-Funktionen (nur HBA)";
        // 
        // btnUnlockQESPin
        // 
        this.btnUnlockQESPin.Enabled = false;
        this.btnUnlockQESPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.btnUnlockQESPin.Location = new System.Drawing.Point(6, 66);
        this.btnUnlockQESPin.Name = "btnUnlockQESPin";
        this.btnUnlockQESPin.Size = new System.Drawing.Size(115, 37);
        this.btnUnlockQESPin.TabIndex = 8;
        this.btnUnlockQESPin.Text = "QES mit PUK entsperren";
        this.toolTip1.SetToolTip(this.btnUnlockQESPin, "Entsperren Sie hier Ihre QES-Funktion (notwendig z.B. nach dreimaliger Fehleingabe" +
        " der PIN)");
        this.btnUnlockQESPin.UseVisualStyleBackColor = true;
        this.btnUnlockQESPin.Click += new System.EventHandler(this.btnUnlockQESPin_Click);
        // 
        // btnOpenComfortSignatureDialog
        // 
        this.btnOpenComfortSignatureDialog.Enabled = false;
        this.btnOpenComfortSignatureDialog.Location = new System.Drawing.Point(270, 14);
        this.btnOpenComfortSignatureDialog.Name = "btnOpenComfortSignatureDialog";
        this.btnOpenComfortSignatureDialog.Size = new System.Drawing.Size(124, 20);
        this.btnOpenComfortSignatureDialog.TabIndex = 7;
        this.btnOpenComfortSignatureDialog.Text = "mehr...";
        this.btnOpenComfortSignatureDialog.UseVisualStyleBackColor = true;
        this.btnOpenComfortSignatureDialog.Click += new System.EventHandler(this.btnOpenComfortSignatureDialog_Click);
        // 
        // lblComfortSignatureStatus
        // 
        this.lblComfortSignatureStatus.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
        this.lblComfortSignatureStatus.AutoEllipsis = true;
        this.lblComfortSignatureStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.lblComfortSignatureStatus.Location = new System.Drawing.Point(144, 40);
        this.lblComfortSignatureStatus.Name = "lblComfortSignatureStatus";
        this.lblComfortSignatureStatus.Size = new System.Drawing.Size(238, 63);
        this.lblComfortSignatureStatus.TabIndex = 6;
        this.lblComfortSignatureStatus.Text = "Status: nicht aktiv";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(144, 18);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(88, 13);
        this.label2.TabIndex = 5;
        this.label2.Text = "Komfort-Signatur:";
        // 
        // btnChangeQESPin
        // 
        this.btnChangeQESPin.Enabled = false;
        this.btnChangeQESPin.Location = new System.Drawing.Point(3, 14);
        this.btnChangeQESPin.Name = "btnChangeQESPin";
        this.btnChangeQESPin.Size = new System.Drawing.Size(118, 46);
        this.btnChangeQESPin.TabIndex = 3;
        this.btnChangeQESPin.Text = "QES-PIN ändern";
        this.toolTip1.SetToolTip(this.btnChangeQESPin, "Ändern Sie die Signatur-PIN hier");
        this.btnChangeQESPin.UseVisualStyleBackColor = true;
        this.btnChangeQESPin.Click += new System.EventHandler(this.ChangeOrInitPIN);
        // 
        // lblCardhandle
        // 
        this.lblCardhandle.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
        this.lblCardhandle.AutoEllipsis = true;
        this.lblCardhandle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.lblCardhandle.ForeColor = System.Drawing.SystemColors.GrayText;
        this.lblCardhandle.Location = new System.Drawing.Point(76, 86);
        this.lblCardhandle.Name = "lblCardhandle";
        this.lblCardhandle.Size = new System.Drawing.Size(309, 13);
        this.lblCardhandle.TabIndex = 6;
        // 
        // lblCardhandleLabel
        // 
        this.lblCardhandleLabel.AutoSize = true;
        this.lblCardhandleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.lblCardhandleLabel.ForeColor = System.Drawing.SystemColors.GrayText;
        this.lblCardhandleLabel.Location = new System.Drawing.Point(6, 86);
        this.lblCardhandleLabel.Name = "lblCardhandleLabel";
        this.lblCardhandleLabel.Size = new System.Drawing.Size(64, 13);
        this.lblCardhandleLabel.TabIndex = 5;
        this.lblCardhandleLabel.Text = "Cardhandle:";
        // 
        // btnInitPin
        // 
        this.btnInitPin.Enabled = false;
        this.btnInitPin.Location = new System.Drawing.Point(6, 41);
        this.btnInitPin.Name = "btnInitPin";
        this.btnInitPin.Size = new System.Drawing.Size(89, 37);
        this.btnInitPin.TabIndex = 4;
        this.btnInitPin.Text = "Karte/Modul initialisieren";
        this.toolTip1.SetToolTip(this.btnInitPin, "Ändern Sie die Transport-PIN Ihrer Karte oder Ihres Moduls hier vor der ersten Ve" +
        "rwendung");
        this.btnInitPin.UseVisualStyleBackColor = true;
        this.btnInitPin.Click += new System.EventHandler(this.ChangeOrInitPIN);
        // 
        // btnUnlockPin
        // 
        this.btnUnlockPin.Enabled = false;
        this.btnUnlockPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
        this.btnUnlockPin.Location = new System.Drawing.Point(187, 41);
        this.btnUnlockPin.Name = "btnUnlockPin";
        this.btnUnlockPin.Size = new System.Drawing.Size(101, 37);
        this.btnUnlockPin.TabIndex = 3;
        this.btnUnlockPin.Text = "Karte/Modul mit PUK entsperren";
        this.toolTip1.SetToolTip(this.btnUnlockPin, "Entsperren Sie hier Ihre Karte/Ihr Modul (notwendig z.B. nach dreimaliger Fehlein" +
        "gabe der PIN)");
        this.btnUnlockPin.UseVisualStyleBackColor = true;
        this.btnUnlockPin.Click += new System.EventHandler(this.btnUnlockPin_Click);
        // 
        // btnChangePin
        // 
        this.btnChangePin.Location = new System.Drawing.Point(97, 41);
        this.btnChangePin.Name = "btnChangePin";
        this.btnChangePin.Size = new System.Drawing.Size(85, 37);
        this.btnChangePin.TabIndex = 2;
        this.btnChangePin.Text = "(Karten-)PIN ändern";
        this.toolTip1.SetToolTip(this.btnChangePin, "Ändern Sie die Karten-PIN hier NACH der Initialisierung");
        this.btnChangePin.UseVisualStyleBackColor = true;
        this.btnChangePin.Click += new System.EventHandler(this.ChangeOrInitPIN);
        // 
        // lblPinStatus
        // 
        this.lblPinStatus.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
        this.lblPinStatus.AutoEllipsis = true;
        this.lblPinStatus.Location = new System.Drawing.Point(73, 20);
        this.lblPinStatus.Name = "lblPinStatus";
        this.lblPinStatus.Size = new System.Drawing.Size(312, 16);
        this.lblPinStatus.TabIndex = 1;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(11, 20);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(61, 13);
        this.label1.TabIndex = 0;
        this.label1.Text = "PIN-Status:";
        // 
        // ConnectorLECardManagementPage
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.gbCarddetails);
        this.Controls.Add(groupBox2);
        this.Controls.Add(groupBox1);
        this.Margin = new System.Windows.Forms.Padding(6);
        this.Name = "ConnectorLECardManagementPage";
        this.Size = new System.Drawing.Size(400, 451);
        groupBox1.ResumeLayout(false);
        groupBox2.ResumeLayout(false);
        this.gbCarddetails.ResumeLayout(false);
        this.gbCarddetails.PerformLayout();
        this.gbKIMAccountRelation.ResumeLayout(false);
        this.bgHBA.ResumeLayout(false);
        this.bgHBA.PerformLayout();
        this.ResumeLayout(false);
    }
}
