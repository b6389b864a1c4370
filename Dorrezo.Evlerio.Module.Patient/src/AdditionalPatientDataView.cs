/*
 * Shows and edits the extra data of the patient selected in a PatientDocument: contact data,
 * relatives, doctors, other addresses, links, distance to the practice, flags, color, tag, private
 * accounting text, external patient keys, a variant invoice recipient and patient receipt
 * controls. The constructor wires the controls, and InitControls fills them from the document's
 * SelectedPatient. Contact and link edits reach the service proxies at once through
 * HandleContactChange and HandleLinkChange. Other edits only call SetDataChanged, which turns the
 * shared ribbon Save and Cancel commands on or off. Saving runs SaveAdditionalPatientData, then
 * UpdatePatientData, which writes every control back to the patient and then syncs the external
 * keys. The _IsInternalUpdate flag makes the next InitControls skip its reload once after such a
 * write.
 */
#region Usings
using SOLVORO.Evlerio.Services.Communication.Contract;
using Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Configuration;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.PatientManagement;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Appointments;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;
using Dorrezo.Common.DataContainer;
using System;
using Dorrezo.Evlerio.Beo.PatientManagement.Links;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using IAppointmentService = Dorrezo.Evlerio.Client.Services.IAppointmentService;
using PMSubviewChoice = Dorrezo.Evlerio.Module.UserManagement.View.Base.PMSubviewChoice;

#endregion

namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>User control that displays some basic information about the patients relations</summary>
    [ToolboxItem(false)]
    public partial class AdditionalPatientDataView : SubView
    {
        #region Members

        /// <summary> Document that contains data of currently selected patient </summary>
        private PatientDocument _Document;

        /// <summary>
        /// Service references filled on first use by the properties below. Dispose sets these three
        /// to null without disposing them.
        /// </summary>
        private IPatientReceiptManagementService _PatientReceiptManagementService;
        private IScheinManagementService _ScheinManagementService;
        private IUIService _UIService;

        /// <summary>
        /// Proxies fetched lazily by their properties. Dispose casts each non-null proxy to
        /// IDisposable and disposes it, so every proxy registered here must implement IDisposable.
        /// </summary>
        private IContactService _ContactServiceProxy;
        /// <summary>
        /// Filled lazily and set to null in Dispose, like the receipt, schein and UI service
        /// fields.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IPatientManagementService _PatientManagementService;
        private IUserManagementService _UserManagementService;
        private IAppointmentService _AppointmentServiceProxy;
        private IPatientLinkService _PatientLinkServiceProxy;
        private Services.Legacy.Contract.Patients.IPatientManagementService _PatientManagementServiceProxy;
        private IKvkService _KvkServiceProxy;
        /// <summary>
        /// Rebuilt on every InitVariantInvoiceReceiptControl call and hosted in
        /// _PanelVariantInvoiceRecipient. While it is null, SaveAdditionalPatientData returns true
        /// at once and writes nothing.
        /// </summary>
        private BeoEditControl<VariantInvoiceRecipient> _VariantInvoiceRecipientControl;
        /// <summary>
        /// Cached by the CurrentCostCenter property and replaced by CostCenterSelectionChanged
        /// whenever the user switches cost center.
        /// </summary>
        private CostCenterBase _CurrentCostCenter;

        /// <summary> Indicates DataChanged Status</summary>
        private bool _DataChanged = false;

        /// <summary>
        /// Makes a second Dispose call a no-op, so handlers are not removed twice and proxies are
        /// not disposed twice.
        /// </summary>
        private bool _Disposed = false;

        /// <summary>Indicates if the user control was updated because of a property changed event raised by the document itself</summary>
        private bool _IsInternalUpdate = false;

        /// <summary>Dictionary for converting fachgruppe-id to offical description</summary>
        private Dictionary<string, string> _FachgruppenDictionary;

        /// <summary>Persistent UI Command of Cancel</summary>
        private ApplicationCommand _CmdCancel;

        /// <summary>Persistent UI Command of Save</summary>
        private ApplicationCommand _CmdSave;

        #endregion Members

        #region Properties

        #region Services

        /// <summary>
        /// The service is looked up from the ServiceManager on the first read and cached. If the
        /// lookup returns null, an InvalidOperationException is thrown, so callers never see null.
        /// The later service properties follow the same lazy pattern.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IPatientReceiptManagementService PatientReceiptManagementService
        {
            get
            {
                if (this._PatientReceiptManagementService == null)
                {
                    this._PatientReceiptManagementService =
                        ServiceManager.GetService<IPatientReceiptManagementService>();

                    if (this._PatientReceiptManagementService == null)
                    {
                        throw new InvalidOperationException("PRM service not found");
                    }
                }

                return this._PatientReceiptManagementService;
            }
        }

        /// <summary>
        /// Same lazy lookup as the receipt service. Both CurrentSchein and ProcessPatientReceipt
        /// reach the schein data through this property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IScheinManagementService ScheinManagementService
        {
            get
            {
                if (this._ScheinManagementService == null)
                {
                    this._ScheinManagementService = ServiceManager.GetService<IScheinManagementService>();

                    if (this._ScheinManagementService == null)
                    {
                        throw new InvalidOperationException("SM service not found");
                    }
                }

                return this._ScheinManagementService;
            }
        }

        /// <summary>
        /// Not cached: every read follows the document's current selection. Methods that can run
        /// without a selection check it for null first.
        /// </summary>
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient CurrentPatient
        {
            get { return _Document.SelectedPatient; }
        }

        /// <summary>
        /// Null when no patient is selected. Otherwise the schein is taken from the service's
        /// per-patient map, keyed by the patient ID. ProcessPatientReceipt instead uses the
        /// service's global CurrentSchein.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Schein CurrentSchein
        {
            get
            {
                if (this.CurrentPatient == null)
                {
                    return null;
                }

                return this.ScheinManagementService.CurrentScheinByPatientID[this.CurrentPatient.PatientID];
            }
        }

        /// <summary>
        /// Here the null check sits outside the lookup block. A missing service is therefore looked
        /// up again and throws on every access, while a found proxy is reused. The other proxy
        /// properties below behave the same way.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IContactService ContactServiceProxy
        {
            get
            {
                if (this._ContactServiceProxy == null)
                {
                    this._ContactServiceProxy = Dorrezo.Common.Services.ServiceManager.GetService<IContactService>();
                }

                if (this._ContactServiceProxy == null)
                {
                    throw new InvalidOperationException("contact service proxy not found.");
                }

                return this._ContactServiceProxy;
            }
        }

        /// <summary>
        /// Client-side patient service, distinct from the legacy contract proxy further down.
        /// UpdatePatientData persists through it, and the doctor and address buttons search
        /// contacts with it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dorrezo.Evlerio.Client.Services.IPatientManagementService PatientManagementService
        {
            get
            {
                if (this._PatientManagementService == null)
                {
                    this._PatientManagementService = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientManagementService>();

                    if (this._PatientManagementService == null)
                    {
                        throw new InvalidOperationException("PM service not found");
                    }
                }

                return this._PatientManagementService;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IAppointmentService AppointmentServiceProxy
        {
            get
            {
                if (this._AppointmentServiceProxy == null)
                {
                    this._AppointmentServiceProxy =
                        Dorrezo.Common.Services.ServiceManager.GetService<IAppointmentService>();
                }

                if (this._AppointmentServiceProxy == null)
                {
                    throw new InvalidOperationException("appointment service proxy not found.");
                }

                return this._AppointmentServiceProxy;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IPatientLinkService PatientLinkServiceProxy
        {
            get
            {
                if (this._PatientLinkServiceProxy == null)
                {
                    this._PatientLinkServiceProxy =
                        Dorrezo.Common.Services.ServiceManager.GetService<IPatientLinkService>();
                }

                if (this._PatientLinkServiceProxy == null)
                {
                    throw new InvalidOperationException("patient link service proxy not found.");
                }

                return this._PatientLinkServiceProxy;
            }
        }

        /// <summary>
        /// Legacy patient service proxy. It handles external patient keys, used patient colors and
        /// the duplicate-key lookup across patients.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Services.Legacy.Contract.Patients.IPatientManagementService PatientManagementServiceProxy
        {
            get
            {
                if (this._PatientManagementServiceProxy == null)
                {
                    this._PatientManagementServiceProxy =
                        Dorrezo.Common.Services.ServiceManager.GetService<Services.Legacy.Contract.Patients.IPatientManagementService>();
                }

                if (this._PatientManagementServiceProxy == null)
                {
                    throw new InvalidOperationException("patient management service proxy not found.");
                }

                return this._PatientManagementServiceProxy;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IKvkService KvkServiceProxy
        {
            get
            {
                if (this._KvkServiceProxy == null)
                {
                    this._KvkServiceProxy = Dorrezo.Common.Services.ServiceManager.GetService<IKvkService>();
                }

                if (this._KvkServiceProxy == null)
                {
                    throw new InvalidOperationException("kvk service proxy not found.");
                }

                return this._KvkServiceProxy;
            }
        }

        /// <summary>
        /// The constructor already reaches this property through InitUiCommands, so the _UIService
        /// field is filled before OnShowUI and OnHideUI read the field directly.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IUIService UiService
        {
            get
            {
                if (this._UIService == null)
                {
                    this._UIService = ServiceManager.GetService<IUIService>();

                    if (this._UIService == null)
                    {
                        throw new InvalidOperationException("UI service not found");
                    }
                }

                return this._UIService;
            }
        }

        /// <summary>
        /// Unlike the other service properties, this one returns null without throwing when the
        /// service is missing. The constructor subscribes to CostCenterSelectionChanged through it
        /// right away.
        /// </summary>
        private IUserManagementService UserManagementService
        {
            get
            {
                if (this._UserManagementService == null)
                    this._UserManagementService = ServiceManager.GetService<IUserManagementService>();

                return this._UserManagementService;
            }
        }

        /// <summary>
        /// Fetched once and reused. It only changes when the CostCenterSelectionChanged handler
        /// replaces it. IsAbrechnungsArtOnlyPrivate and the receipt handlers read it.
        /// </summary>
        private CostCenterBase CurrentCostCenter
        {
            get
            {
                if (_CurrentCostCenter == null)
                    _CurrentCostCenter = this.UserManagementService.GetSelectedCostCenter();
                return _CurrentCostCenter;
            }
        }

        #endregion Services

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Creates a new instance of the AdditionalPatientDataView control.
        /// </summary>
        /// <param name="document">Document with contactdata of currently selected patient.</param>
        public AdditionalPatientDataView(PatientDocument document)
        {
            // The document must be stored first, because InitControls and every handler read the
            // patient from it.
            this._Document = document;

            // The Fachgruppe dictionary is loaded once per view, ordered by the Definition column,
            // and must exist before InitControls. InitControls hands it to the doctors control,
            // and AddExternalDoctorEntry uses it to turn a doctor's Section into a display text.
            this._FachgruppenDictionary =
                ServiceManager.GetService<ILeistungsvergabeService>().GetFachgruppenInfo(
                    FachgruppenOrderColumn.Definition);

            // This runs before InitializeComponent because it only needs the UI service: it
            // fetches the Save and Cancel commands and links the ribbon buttons to them.
            InitUiCommands();

            // Creates every control, so it must come before InitControls, which fills those
            // controls. InitControls dereferences SelectedPatient without a null check, so the
            // document needs a selected patient when the view is built.
            this.InitializeComponent();

            this.InitControls();

            //Auch für PatientDaten
            this._ContactsControlContacts.ContactModified += this.ContactsControlContactsContactModified;
            // The four contact controls all route into HandleContactChange, and the link control
            // into HandleLinkChange. Dispose removes each of these subscriptions.
            this._ContactsControlContactData.ContactModified += this.ContactsControlContactDataContactModified;
            this._ContactsControlDoctors.ContactModified += this.ContactsControlDoctorsContactModified;
            this._ContactsControlAddresses.ContactModified += this.ContactsControlAddressesContactModified;
            this._LinkControl.LinkModified += this.LinkControlLinkModified;
            // Whenever the document reports a patient data change, InitControls runs again. After
            // UpdatePatientData has set _IsInternalUpdate, that one reload is skipped.
            this._Document.PatientDataChangedEvent += new PMLibrary.PatientDocumentChangedDelegate(InitControls);
            // Keeps the cached cost center current. The receipt visibility rules depend on the
            // cost center's accounting modes.
            this.UserManagementService.CostCenterSelectionChanged += this.CostCenterSelectionChanged;
            this.AutoSize = true;
            this.AutoScroll = true;
        }

        #endregion Constructor

        #region Contact and Link related event handlers
        /// <summary>
        /// Performs modifications based on the passed LinkModEventArgs
        /// </summary>
        /// <param name="args">LinkeModEventArgs of a link that is modified</param>
        private void HandleLinkChange(LinkModEventArgs args)
        {
            // Changed and deleted links go to the link service at once. Other modification types
            // are ignored here, because UltraButtonAddLinkClick creates new links itself before it
            // adds them to the control.
            switch (args.ModType)
            {
                case LinkModTypes.LinkChanged:
                    this.PatientLinkServiceProxy.UpdatePatientLink(args.ModifiedLink);
                    break;

                case LinkModTypes.LinkDeleted:
                    this.PatientLinkServiceProxy.DeletePatientLink(args.ModifiedLink.PatientLinkID);
                    break;
            }
        }

        /// <summary>
        /// Performs modifications based on the passed ContactModEventArgs
        /// </summary>
        /// <param name="args">ContactModEventArgs of a contact that is modified</param>
        private void HandleContactChange(ContactModEventArgs args)
        {
            // A null entry leaves the patient and the contact data list untouched.
            if (args.ModifiedEntry == null)
            {
            }
            else
            {
                // ContactEntry should be only considered for contact table changes (removal & additions)
                // for which the type should always be a contact entry
                ContactEntry contactEntry = args.ModifiedEntry as ContactEntry;

                // PatientDataEntries are used for modification that only affect the currently selected patient
                PatientDataEntry patientDataEntry = args.ModifiedEntry as PatientDataEntry;

                // For phone entries the Tag holds the patient's ContactItem. In the
                // PatientDataAdded case this variable is replaced by the newly created item.
                ContactItem contactItem = args.ModifiedEntry.Tag as ContactItem;

                // No Patient
                Dorrezo.Evlerio.Beo.PatientManagement.Patient cp = this._Document.SelectedPatient;
                // The handler leaves without changes when no patient is selected, when a Contact*
                // change has no ContactEntry, or when a PatientData* change has no
                // PatientDataEntry. This guarantees that contactEntry and patientDataEntry are
                // non-null in the cases below. This early return also skips the contact data
                // refresh at the end.
                if (cp == null || (contactEntry == null && (args.ModType == ContactModTypes.ContactAdded
                                   || (int)args.ModType == (int)ContactModTypes.ContactChanged
                                   || args.ModType == ContactModTypes.ContactDeleted)) ||
                    (patientDataEntry == null
                     && (args.ModType == ContactModTypes.PatientDataAdded
                     || args.ModType == ContactModTypes.PatientDataChanged
                     || args.ModType == ContactModTypes.PatientDataRemoved)))
                {
                    return;
                }

                switch (args.ModType)
                {
                    // No service call is made for additions of contacts.
                    case ContactModTypes.ContactAdded:
                        // done!
                        break;

                    case ContactModTypes.ContactChanged:
                        // The edited contact is stored together with the patient ID.
                        this.ContactServiceProxy.UpdateContact(contactEntry.EntryContact, cp.PatientID);
                        break;

                    case ContactModTypes.ContactDeleted:
                        // First the patient-contact association is removed on the server, then the
                        // local lists are updated. From the patient's Contacts list only the first
                        // entry with the same ContactID is removed.
                        this.ContactServiceProxy.RemovePatientContactAssoc(contactEntry.EntryContact.ContactID,
                                                                           cp.PatientID);

                        // the contact might also be in the patients contact list, so we must check that case too
                        if (
                            this.CurrentPatient.Contacts.Find(
                                p => p.ContactID.Equals(contactEntry.EntryContact.ContactID)) != null)
                            this.CurrentPatient.Contacts.RemoveAt(
                                CurrentPatient.Contacts.FindIndex(
                                    p => p.ContactID.Equals(contactEntry.EntryContact.ContactID)));

                        // the contact is removed from the patients relation list
                        for (int i = cp.Relations.Count - 1; i >= 0; i--)
                        {
                            // The loop runs from the end and stops after the first match, so only
                            // the last matching relation is removed. Example: relations with
                            // ContactIDs 5, 7, 5 and a deleted contact 5 remove index 2 and keep
                            // index 0. Relations with a null Person are skipped.
                            if (cp.Relations[i].Person == null ||
                                !((Contact)cp.Relations[i].Person).ContactID
                                 .Equals(contactEntry.EntryContact.ContactID))
                                continue;
                            cp.Relations.RemoveAt(i);
                            break;
                        }

                        break;

                    // Email and both fax types are single string fields and are simply
                    // overwritten. Phone types are appended to the matching phone collection, and
                    // the created ContactItem is kept for tagging.
                    case ContactModTypes.PatientDataAdded:
                        switch (patientDataEntry.DataType)
                        {
                            case ContactDataEntryType.Email:
                                cp.EmailPrivate = patientDataEntry.Caption;
                                break;

                            case ContactDataEntryType.FaxPrivate:
                                cp.FaxPrivate = patientDataEntry.Caption;
                                break;

                            case ContactDataEntryType.FaxWork:
                                cp.FaxWork = patientDataEntry.Caption;
                                break;

                            case ContactDataEntryType.PhonePrivate:
                                contactItem = cp.PhonesPrivate.Add(ContactItemType.PhonePrivate,
                                                                   patientDataEntry.Caption);
                                break;

                            case ContactDataEntryType.PhoneWork:
                                contactItem = cp.PhonesWork.Add(ContactItemType.PhoneWork,
                                                                patientDataEntry.Caption);
                                break;

                            case ContactDataEntryType.PhoneMobile:
                                contactItem = cp.PhonesMobile.Add(ContactItemType.PhoneMobile,
                                                                  patientDataEntry.Caption);
                                break;
                        }

                        // The new item is tagged onto the entry so that later change or remove
                        // events find it again through Tag. Its ContactItemID is set to the
                        // patient ID.
                        if (contactItem != null)
                        {
                            args.ModifiedEntry.Tag = contactItem;
                            contactItem.ContactItemID = cp.PatientID;
                        }

                        // UpdatePatientData writes every control of the view back to the patient,
                        // not just the contact data. Pending VIP, color, tag or distance edits are
                        // therefore saved as well, and the changed flag is cleared.
                        this.UpdatePatientData(cp);
                        break;

                    // pde is the same object as patientDataEntry, already checked non-null by the
                    // guard.
                    case ContactModTypes.PatientDataChanged:

                        PatientDataEntry pde = args.ModifiedEntry as PatientDataEntry;

                        // check if default
                        if (pde.DataType == ContactDataEntryType.PhonePrivate && pde.IsDefault
                            && !String.IsNullOrEmpty(pde.Caption))
                        {
                            // A phone entry becomes the default type only when it is marked
                            // default and its caption is non-empty. Example: a default mobile
                            // entry with caption set gives DefaultPhoneType.Mobile. The same entry
                            // with an empty caption leaves the type as it was.
                            cp.DefaultPhoneType = DefaultPhoneType.Private;
                        }
                        if (pde.DataType == ContactDataEntryType.PhoneMobile && pde.IsDefault
                            && !String.IsNullOrEmpty(pde.Caption))
                        {
                            cp.DefaultPhoneType = DefaultPhoneType.Mobile;
                        }
                        if (pde.DataType == ContactDataEntryType.PhoneWork && pde.IsDefault
                            && !String.IsNullOrEmpty(pde.Caption))
                        {
                            cp.DefaultPhoneType = DefaultPhoneType.Work;
                        }

                        // performchange
                        ContactItem item = pde.Tag as ContactItem;
                        // Email and fax edits replace the patient's string field. Phone edits
                        // change the Value of the ContactItem tagged on the entry, so the number
                        // is changed in place inside its collection.
                        switch (pde.DataType)
                        {
                            case ContactDataEntryType.Email:
                                cp.EmailPrivate = pde.Caption;
                                break;

                            case ContactDataEntryType.FaxPrivate:
                                cp.FaxPrivate = pde.Caption;
                                break;

                            case ContactDataEntryType.FaxWork:
                                cp.FaxWork = pde.Caption;
                                break;

                            case ContactDataEntryType.PhonePrivate:
                                if (item != null)
                                {
                                    item.Value = pde.Caption;
                                }
                                break;

                            case ContactDataEntryType.PhoneWork:
                                item.Value = pde.Caption;
                                break;

                            case ContactDataEntryType.PhoneMobile:
                                if (item != null)
                                {
                                    item.Value = pde.Caption;
                                }
                                break;
                        }
                        this.UpdatePatientData(cp);
                        break;

                    // Removing email or fax clears the field to an empty string. Any other type
                    // removes the tagged ContactItem from its owning collection.
                    case ContactModTypes.PatientDataRemoved:
                        switch (patientDataEntry.DataType)
                        {
                            case ContactDataEntryType.Email:
                                cp.EmailPrivate = string.Empty;
                                break;

                            case ContactDataEntryType.FaxPrivate:
                                cp.FaxPrivate = string.Empty;
                                break;

                            case ContactDataEntryType.FaxWork:
                                cp.FaxWork = string.Empty;
                                break;

                            default:
                                if (contactItem != null)
                                {
                                    contactItem.ParentCollection.Remove(contactItem);
                                }

                                // must check defaults
                                if (args.ModifiedEntry.IsDefault)
                                {
                                    // Only the default type is reset. DefaultPhoneID keeps its old
                                    // value, but InitContactDataControl marks no phone as default
                                    // while the type is Undefined.
                                    cp.DefaultPhoneType = DefaultPhoneType.Undefined;
                                }
                                break;
                        }

                        this.UpdatePatientData(cp);
                        break;
                }

                //  set as mastercontact if a master contact is present
                if (args.ModifiedEntry.IsDefault
                    && contactItem != null
                    && args.ModType != ContactModTypes.PatientDataRemoved)
                {
                    // For non-removal changes on a default entry with a ContactItem, the phone
                    // type is set from the entry's data type, and non-phone types keep the current
                    // value. The item's SequentialNumber becomes DefaultPhoneID, and the patient
                    // is persisted again. Example: default mobile item number 3 gives Mobile/3.
                    // InitContactDataControl then flags exactly that row as default.
                    cp.DefaultPhoneType = (args.ModifiedEntry.DataType == ContactDataEntryType.PhonePrivate
                                               ? DefaultPhoneType.Private
                                               : (args.ModifiedEntry.DataType == ContactDataEntryType.PhoneMobile
                                                      ? DefaultPhoneType.Mobile
                                                      : (args.ModifiedEntry.DataType ==
                                                         ContactDataEntryType.PhoneWork
                                                             ? DefaultPhoneType.Work
                                                             : cp.DefaultPhoneType)));
                    cp.DefaultPhoneID = contactItem.SequentialNumber;
                    this.UpdatePatientData(cp);
                }

                // Rebuilds the contact data list from the patient object, so the control shows the
                // stored state, including default flags and new tags. This refresh runs for every
                // change that passed the guard, contact changes included.
                this.InitContactDataControl();
            }
        }
        #endregion Contact and Link related event handlers 

        #region Patient Receipt management

        /// <summary>
        /// Fills the controls with the data of the selected patient
        /// </summary>
        private void InitControls()
        {
            // The flag is consumed here: a reload that follows this view's own UpdatePatientData
            // is skipped once, and later calls reload normally.
            if (_IsInternalUpdate)
            {
                _IsInternalUpdate = false;
                return;
            }

            _LinkControl.Clear();
            foreach (PatientLink pl in this._Document.SelectedPatient.PatientLinks)
            {
                _LinkControl.AddEntry(pl);
            }

            // The distance list is rebuilt from every PracticeDistance value on each call. The
            // text comes from Tools and the value is the enum member itself.
            List<TextObjectPair<PracticeDistance>> listPracticeDistances =
                new List<TextObjectPair<PracticeDistance>>();
            foreach (PracticeDistance pd in Enum.GetValues(typeof(PracticeDistance)))
            {
                TextObjectPair<PracticeDistance> top =
                    new TextObjectPair<PracticeDistance>(Tools.GetPracticeDistanceTypeString(pd),
                                                         pd);
                listPracticeDistances.Add(top);
            }

            _ComboBoxDistanceToPractice.DataSource = listPracticeDistances;
            _ComboBoxDistanceToPractice.DisplayMember = "Text";
            _ComboBoxDistanceToPractice.ValueMember = "Tag";
            // Selects the item whose enum value matches the patient's distance. If none matches,
            // no explicit selection is made. SelectionChangeCommitted does not fire for
            // programmatic selection, so this does not mark data as changed.
            foreach (TextObjectPair<PracticeDistance> tmp in this._ComboBoxDistanceToPractice.Items)
            {
                if (tmp.Tag == this._Document.SelectedPatient.DistanceToPractice)
                {
                    this._ComboBoxDistanceToPractice.SelectedItem = tmp;
                    break;
                }
            }

            // The date is shown read-only. A value is only assigned when the patient has a
            // PatientSince date.
            ApplicationAppearance.SetDateTimeEditorReadOnly(this._UdtePatientSince, true);
            if (this._Document.SelectedPatient.PatientSince != null)
                this._UdtePatientSince.Value = (DateTime) _Document.SelectedPatient.PatientSince;

            // Setting these checkboxes raises their CheckedChanged handlers, which call
            // SetDataChanged(true). The SetDataChanged(false) at the end of this method undoes
            // that.
            this._CheckBoxVIP.Checked = this._Document.SelectedPatient.VIP;
            this._CheckBoxDeceased.Checked = this._Document.SelectedPatient.Deceased;
            this._CheckBoxInactive.Checked = this._Document.SelectedPatient.Inactive;

            // The private accounting field is shown only with the CashInCenterSystemUsage license
            // and a cost center that has an AccountingMode.Privat billing entry. Otherwise the text is
            // cleared, so a hidden value is not written back on save.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.CashInCenterSystemUsage))
            {
                bool isPrivateCostCenter = false;
                // The selected cost center is read from the service directly here, not from the
                // cached CurrentCostCenter. One Privat billing entry is enough to show the field.
                foreach (var abrechnungsInfo in UserManagementService.GetSelectedCostCenter().AbrechnungsInfos)
                {
                    if (abrechnungsInfo.AbrechnungsArt == AccountingMode.Privat)
                    {
                        isPrivateCostCenter = true;
                        break;
                    }
                }

                lblPrivateAccountingInformation.Visible = isPrivateCostCenter;
                tbPrivateAccountingInformation.Visible = isPrivateCostCenter;

                if (isPrivateCostCenter)
                    tbPrivateAccountingInformation.Text = _Document.SelectedPatient.PrivateAccountingInformation;
                else
                    tbPrivateAccountingInformation.Text = string.Empty;
            }

            // The list box holds the working set of external keys, sorted by
            // ExternalPatientKeyComparer. Add, delete and mark-default only change this list, and
            // UpdateExternalPatientKeys compares it with the patient's keys on save.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.Pedv))
            {
                this.lbExternalPatientKeys.Items.Clear();

                if (this._Document.SelectedPatient.ExternalPatientKeys.HasPatientKeys)
                {
                    var lstEpk = new List<ExternalPatientKey>(this._Document.SelectedPatient.ExternalPatientKeys.ExternalPatientKeys);
                    lstEpk.Sort(new ExternalPatientKeyComparer());

                    foreach (var epk in lstEpk)
                    {
                        this.lbExternalPatientKeys.Items.Add(epk);
                    }
                }
            }

            // A color is only applied when it is neither Black nor ARGB 0. Example: ARGB 0 or
            // opaque black leave the button and its Tag unchanged. UpdatePatientData writes a
            // color back only when the Tag is set.
            if (this._Document.SelectedPatient.Color != Color.Black && this._Document.SelectedPatient.Color.ToArgb() != 0)
            {
                this._pbColor.BackColor = this._Document.SelectedPatient.Color;
                this._pbColor.Tag = this._Document.SelectedPatient.Color;
            }

            this._TextBoxTag.Text = this._Document.SelectedPatient.Tag;

            //Kontaktdaten
            this.InitContactDataControl();

            //Ansprechpartner
            this._ContactsControlContacts.Clear();
            // All three lists are cleared before refilling so that a reload does not duplicate
            // entries.
            this._ContactsControlAddresses.Clear();
            this._ContactsControlDoctors.Clear();
            this._ContactsControlDoctors.FachgruppenDictionary = _FachgruppenDictionary;
            // Each relation becomes an entry captioned first name plus space plus name. Its type
            // text and data type come from converting the RelationType through Tools.
            foreach (Relation relation in this._Document.SelectedPatient.Relations)
            {
                this._ContactsControlContacts.AddEntry(new ContactEntry(relation.Person.FirstName + " " +
                                                                        relation.Person.Name,
                                                                        Tools.GetContactDataEntryTypeString(
                                                                            Tools.
                                                                                ConvertRelationTypeToContactEntryType
                                                                                (
                                                                                    relation.
                                                                                        RelationType)),
                                                                        Tools.
                                                                            ConvertRelationTypeToContactEntryType
                                                                            (relation.RelationType),
                                                                        relation.Person));
            }

            // TreatmentRelation
            foreach (TreatmentRelation treatmentRelation in this._Document.SelectedPatient.TreatmentRelations)
            {
                // External doctors and group practices go to the doctors list. Treatment relations
                // with any other contact type are not shown.
                if (treatmentRelation.Contact is ExternalDoctor || treatmentRelation.Contact is ExternalDoctor)
                {
                    AddExternalDoctorEntry(treatmentRelation.Contact as ExternalDoctor);
                }
                else if (treatmentRelation.Contact is GroupPraxis)
                {
                    AddGroupPraxisEntry(treatmentRelation.Contact as GroupPraxis);
                }
            }

            foreach (Contact contact in this._Document.SelectedPatient.Contacts)
            {
                // Only contacts of type None, Other or Self are shown as additional addresses.
                // Other contact types in the patient's Contacts list are left out.
                if (contact.ContactType == ContactTypes.None ||
                    contact.ContactType == ContactTypes.Other
                    || contact.ContactType == ContactTypes.Self)
                {
                    AddAdditionalContactEntry(contact);
                }
            }

            // Receipt controls, the variant invoice recipient control and the DMP flag are
            // refreshed last.
            this.InitPatientReceiptControls();

            this.InitVariantInvoiceReceiptControl();

            this._CheckBoxDMP.Checked = this._Document.SelectedPatient.IsDmpParticipant;

            // The value assignments above raise the controls' change handlers, and each handler
            // sets the changed flag. Resetting it here makes a fresh load count as unchanged and
            // disables Save and Cancel.
            this.SetDataChanged(false);
        }

        /// <summary>
        /// A null contact is ignored. Every address entry gets the Employer data type, whatever the
        /// contact's real type. Its subtitle is the contact type text from Tools.
        /// </summary>
        private void AddAdditionalContactEntry(Contact contact)
        {
            if (contact != null)
            {
                this._ContactsControlAddresses.AddEntry(new ContactEntry(contact.ToString(),
                                                                         Tools.GetContactTypeString(
                                                                             contact.ContactType),
                                                                         ContactDataEntryType.Employer,
                                                                         contact));
            }
        }

        /// <summary>
        /// The subtitle is the Fachgruppe text for the doctor's Section. Example: a Section missing
        /// from the dictionary shows SR.UnkownFachgruppe. A null doctor adds nothing.
        /// </summary>
        private void AddExternalDoctorEntry(ExternalDoctor externalDoctor)
        {
            if (externalDoctor != null)
            {
                string fachgruppe = SR.UnkownFachgruppe;
                if (_FachgruppenDictionary.ContainsKey(externalDoctor.Section))
                {
                    fachgruppe = _FachgruppenDictionary[externalDoctor.Section];
                }

                this._ContactsControlDoctors.AddEntry(new ContactEntry(externalDoctor.ToString(),
                                                                       fachgruppe, ContactDataEntryType.Doctor,
                                                                       externalDoctor));
            }
        }

        /// <summary>
        /// Group practices are listed without a subtitle. A null argument adds nothing.
        /// </summary>
        private void AddGroupPraxisEntry(GroupPraxis groupPraxis)
        {
            if (groupPraxis != null)
            {
                this._ContactsControlDoctors.AddEntry(new ContactEntry(groupPraxis.ToString(), null,
                                                                       ContactDataEntryType.Doctor, groupPraxis));
            }
        }

        /// <summary>
        /// Updates the displayed contact data entries
        /// </summary>
        private void InitContactDataControl()
        {
            // With no selected patient the control is not cleared, so it keeps its old entries.
            Dorrezo.Evlerio.Beo.PatientManagement.Patient cp = this._Document.SelectedPatient;
            if (cp == null)
            {
                return;
            }

            this._ContactsControlContactData.Clear();

            List<ContactDataItem> contactData = new List<ContactDataItem>();

            // Email and the two fax numbers appear only when non-empty, and they are never flagged
            // as default. Their entries carry no ContactItem.
            if (!string.IsNullOrEmpty(cp.EmailPrivate))
            {
                contactData.Add(new PatientDataEntry(cp.EmailPrivate,
                                                     Tools.GetContactDataEntryTypeString(ContactDataEntryType.Email),
                                                     ContactDataEntryType.Email,
                                                     cp.PatientID, false));
            }

            if (!string.IsNullOrEmpty(cp.FaxPrivate))
            {
                contactData.Add(new PatientDataEntry(cp.FaxPrivate,
                                                     Tools.GetContactDataEntryTypeString(ContactDataEntryType.FaxPrivate),
                                                     ContactDataEntryType.FaxPrivate,
                                                     cp.PatientID, false));
            }

            if (!string.IsNullOrEmpty(cp.FaxWork))
            {
                contactData.Add(new PatientDataEntry(cp.FaxWork,
                                                     Tools.GetContactDataEntryTypeString(ContactDataEntryType.FaxWork),
                                                     ContactDataEntryType.FaxWork,
                                                     cp.PatientID, false));
            }

            // Every phone item is listed, even with an empty value, and tagged with its
            // ContactItem for later change and remove events. An item is flagged default only when
            // both the type and SequentialNumber match the patient's defaults. Example: Work/2
            // flags the work phone numbered 2 but not a private phone numbered 2.
            foreach (ContactItem item in cp.PhonesPrivate)
            {

                contactData.Add(new PatientDataEntry(item.Value,
                                                     Tools.GetContactDataEntryTypeString(ContactDataEntryType.PhonePrivate),
                                                     ContactDataEntryType.PhonePrivate, cp.PatientID,
                                                     cp.DefaultPhoneType == DefaultPhoneType.Private
                                                     && cp.DefaultPhoneID == item.SequentialNumber, item));
            }

            foreach (ContactItem item in cp.PhonesWork)
            {
                contactData.Add(new PatientDataEntry(item.Value,
                                                     Tools.GetContactDataEntryTypeString(ContactDataEntryType.PhoneWork),
                                                     ContactDataEntryType.PhoneWork, cp.PatientID,
                                                     cp.DefaultPhoneType == DefaultPhoneType.Work
                                                     && cp.DefaultPhoneID == item.SequentialNumber, item));
            }

            foreach (ContactItem item in cp.PhonesMobile)
            {
                contactData.Add(new PatientDataEntry(item.Value,
                                                     Tools.GetContactDataEntryTypeString(ContactDataEntryType.PhoneMobile),
                                                     ContactDataEntryType.PhoneMobile, cp.PatientID,
                                                     cp.DefaultPhoneType == DefaultPhoneType.Mobile
                                                     && cp.DefaultPhoneID == item.SequentialNumber, item));
            }
            // The whole list is added in one call after the control has been cleared above.
            this._ContactsControlContactData.AddEntries(contactData);
        }

        /// <summary>
        /// Processes a patient receipt
        /// </summary>
        /// <param name="receiptType">Patient receipt type</param>
        /// <param name="suspendDirectPrint">defines if the patient receipt 
        /// should not be printed directly</param>
        private void ProcessPatientReceipt(ReceiptType receiptType, Boolean suspendDirectPrint)
        {
            // This uses the service's global CurrentSchein, not the per-patient CurrentSchein
            // property of this view. Without a schein the user sees an error and nothing is
            // created.
            Schein schein = this.ScheinManagementService.CurrentSchein;
            if (schein == null)
            {
                MessageDialog.ShowError(this, SR.PatientReceipt_NoScheinSelected);
                return;
            }

            // The receipt takes its patient ID from the schein. The patient's age is computed at
            // the current time.
            PatientReceipt patientReceipt = new PatientReceipt(schein.ScheinId, receiptType);
            patientReceipt.PatientId = schein.PatientId;
            patientReceipt.PatientAge = this._Document.SelectedPatient.GetAgeAtSpecificDate(DateTime.Now);

            // Only Ticket receipts get a date here. Other types are left to the service.
            if (receiptType == ReceiptType.Ticket)
            {
                patientReceipt.Date = DateTime.Now;
            }

            // The validation is modal and may show its own dialogs. Any result other than Ok
            // ends the process with nothing inserted.
            ReceiptPrintableStatus _ValidationResult = 
                this.PatientReceiptManagementService.CheckReceiptPrintableModal(patientReceipt, true);

            if (_ValidationResult != ReceiptPrintableStatus.Ok)
            {
                return;
            }

            // When suspendDirectPrint is true, only a confirmation message is shown and nothing is
            // inserted in this method. Both shown callers pass false.
            if (suspendDirectPrint)
            {
                MessageDialog.Show(this, SR.PatientReceipt_ReceiptCreated);
            }
            else
            {
                // The receipt is inserted first so that it has an ID. If printing returns false,
                // that ID is used to delete it again, so a failed or cancelled print leaves no
                // stored receipt.
                this.PatientReceiptManagementService.InsertPatientReceipt(patientReceipt);
                long _NewPatientReceiptID = patientReceipt.PatientReceiptID;

                if (this.PatientReceiptManagementService.PrintPatientReceiptModal(patientReceipt, false, false))
                {
                    MessageDialog.Show(this, SR.PatientReceipt_PrintJobSent);
                }
                else
                {
                    this.PatientReceiptManagementService.DeletePatientReceipt(_NewPatientReceiptID);
                }
            }
        }

        /// <summary>
        /// Inits the patient receipt controls
        /// </summary>
        private void InitPatientReceiptControls()
        {
            // The external patient key controls are shown and enabled only with the Pedv license
            // function. Otherwise they are hidden and disabled.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.Pedv))
            {
                _LabelPatientNrPedv.Visible = true;
                _LabelPatientNrPedv.Enabled = true;

                this.lbExternalPatientKeys.Visible = true;
                this.lbExternalPatientKeys.Enabled = true;

                this.btnAddExternalPatientKey.Visible = true;
                this.btnAddExternalPatientKey.Enabled = true;

                this.btnDeleteExternalPatientKey.Visible = true;
                this.btnDeleteExternalPatientKey.Enabled = true;

                this.Refresh();
            }
            else
            {
                _LabelPatientNrPedv.Visible = false;
                _LabelPatientNrPedv.Enabled = false;

                this.lbExternalPatientKeys.Visible = false;
                this.lbExternalPatientKeys.Enabled = false;

                this.btnAddExternalPatientKey.Visible = false;
                this.btnAddExternalPatientKey.Enabled = false;

                this.btnDeleteExternalPatientKey.Visible = false;
                this.btnDeleteExternalPatientKey.Enabled = false;

                this.Refresh();
            }

            // check if abrechnungsArt is only private
            if (this.IsAbrechnungsArtOnlyPrivate() || this.CurrentPatient.GetInsuranceType() == InsuranceTypes.Selfpayer)
            {
                // For private-only cost centers and self-payers the receipt controls are hidden.
                // In that case no schein or receipt events are subscribed here.
                this._ButtonPrintPatientReceiptDay.Visible = false;
                this._ButtonPrintPatientReceiptQuarter.Visible = false;
                this._CheckBoxReceiptRequested.Visible = false;
            }
            else
            {
                // All three controls are enabled exactly when a schein exists for the patient.
                // ValidatePatientReceiptControls, run from OnShowUI and the service events, also
                // disables them for an IvSchein.
                this._ButtonPrintPatientReceiptDay.Enabled =
                this._ButtonPrintPatientReceiptQuarter.Enabled =
                this._CheckBoxReceiptRequested.Enabled = (CurrentSchein != null);

                //Events
                this.ScheinManagementService.CurrentScheinChanged -= this.SmServiceCurrentScheinChanged;
                this.ScheinManagementService.CurrentScheinChanged += this.SmServiceCurrentScheinChanged;

                this.PatientReceiptManagementService.PatientReceiptAdded -=
                    this.PatientReceiptManagementServicePatientReceiptProcessed;
                this.PatientReceiptManagementService.PatientReceiptAdded +=
                    this.PatientReceiptManagementServicePatientReceiptProcessed;

                this.PatientReceiptManagementService.PatientReceiptDeleted -=
                    this.PatientReceiptManagementServicePatientReceiptProcessed;
                this.PatientReceiptManagementService.PatientReceiptDeleted +=
                    this.PatientReceiptManagementServicePatientReceiptProcessed;

                this.PatientReceiptManagementService.PatientReceiptPrinted -=
                    this.PatientReceiptManagementServicePatientReceiptProcessed;
                this.PatientReceiptManagementService.PatientReceiptPrinted +=
                    this.PatientReceiptManagementServicePatientReceiptProcessed;

                this.PatientReceiptManagementService.PatientReceiptUpdated -=
                    this.PatientReceiptManagementServicePatientReceiptProcessed;
                this.PatientReceiptManagementService.PatientReceiptUpdated +=
                    this.PatientReceiptManagementServicePatientReceiptProcessed;

                // This return comes after the subscriptions, so the view still reacts to a schein
                // that appears later.
                if (this.CurrentPatient == null || this.CurrentSchein == null)
                {
                    return;
                }

                DateTime firstDateOfQuarter = DateTime.Now.Date;

                // The quarter start is derived from the schein's FK4101 value.
                firstDateOfQuarter = this.ScheinManagementService.GetFirstDateOfQuarter(CurrentSchein.FK4101);

                // The checkbox shows whether a non-printed General receipt exists for this schein,
                // looked up from the quarter start.
                this._CheckBoxReceiptRequested.Checked =
                    this.PatientReceiptManagementService.
                        GetNonPrintedPatientReceiptByType(
                        ReceiptType.General, CurrentSchein.ScheinId,
                        firstDateOfQuarter) != null;
            }
        }

        /// <summary>
        /// Handles the patient receipts
        /// </summary>
        private void PatientReceiptManagementServicePatientReceiptProcessed(object sender,
            PatientReceiptProcessedEventArgs e)
        {
            // Receipt changes anywhere in the service revalidate the controls, but only with a
            // patient, a cost center, and a patient who is not a self-payer.
            if (this.CurrentPatient != null && this.CurrentCostCenter != null && this.CurrentPatient.GetInsuranceType() != InsuranceTypes.Selfpayer)
            {
                this.ValidatePatientReceiptControls();
            }
        }

        #endregion Patient Receipt management

        #region Dispose

        /// <summary>
        /// Übernimmt die Aufgabe des Disposens
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Runs its cleanup at most once.
            if (!_Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // All handlers added in the constructor, InitPatientReceiptControls and
                        // InitVariantInvoiceReceiptControl are removed here. Without this, the
                        // services and the document would keep calling into a disposed view.
                        this._ContactsControlContacts.ContactModified -= this.ContactsControlContactsContactModified;
                        this._ContactsControlContactData.ContactModified -=
                            this.ContactsControlContactDataContactModified;
                        this._ContactsControlDoctors.ContactModified -= this.ContactsControlDoctorsContactModified;
                        this._ContactsControlAddresses.ContactModified -=
                            this.ContactsControlAddressesContactModified;
                        this._LinkControl.LinkModified -= this.LinkControlLinkModified;

                        // remove events
                        this.ScheinManagementService.CurrentScheinChanged -= this.SmServiceCurrentScheinChanged;
                        this.ScheinManagementService.VariantInvoiceRecipientInserted -=
                            this.ScheinManagementServiceVariantInvoiceRecipientChanged;
                        this.ScheinManagementService.VariantInvoiceRecipientUpdated -=
                            this.ScheinManagementServiceVariantInvoiceRecipientChanged;
                        this.ScheinManagementService.VariantInvoiceRecipientDeleted -=
                            this.ScheinManagementServiceVariantInvoiceRecipientChanged;
                        this.PatientReceiptManagementService.PatientReceiptAdded -=
                            this.PatientReceiptManagementServicePatientReceiptProcessed;
                        this.PatientReceiptManagementService.PatientReceiptDeleted -=
                            this.PatientReceiptManagementServicePatientReceiptProcessed;
                        this.PatientReceiptManagementService.PatientReceiptPrinted -=
                            this.PatientReceiptManagementServicePatientReceiptProcessed;
                        this.PatientReceiptManagementService.PatientReceiptUpdated -=
                            this.PatientReceiptManagementServicePatientReceiptProcessed;
                        this._Document.PatientDataChangedEvent -= new PMLibrary.PatientDocumentChangedDelegate(InitControls);

                        this.UserManagementService.CostCenterSelectionChanged -= CostCenterSelectionChanged;

                        // The proxies are disposed through an IDisposable cast. Only proxies that
                        // were actually fetched are non-null.
                        if (this._ContactServiceProxy != null)
                        {
                            ((IDisposable)this._ContactServiceProxy).Dispose();
                        }

                        if (this._AppointmentServiceProxy != null)
                        {
                            ((IDisposable)this._AppointmentServiceProxy).Dispose();
                        }

                        if (this._PatientLinkServiceProxy != null)
                        {
                            ((IDisposable)this._PatientLinkServiceProxy).Dispose();
                        }

                        if (this._PatientManagementServiceProxy != null)
                        {
                            ((IDisposable)this._PatientManagementServiceProxy).Dispose();
                        }

                        if (_KvkServiceProxy != null)
                        {
                            ((IDisposable)this._KvkServiceProxy).Dispose();
                        }

                        if (_VariantInvoiceRecipientControl != null)
                        {
                            this._VariantInvoiceRecipientControl.Dispose();
                        }

                        // The references are dropped. Any later read of a lazy service property
                        // would look the service up again.
                        this._Document = null;
                        this._PatientReceiptManagementService = null;
                        this._ScheinManagementService = null;
                        this._UIService = null;
                        this._PatientManagementService = null;
                        this._UserManagementService = null;

                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }
                finally
                {
                    // The base Dispose runs even if the cleanup above throws.
                    base.Dispose(disposing);
                }
                _Disposed = true;
            }
        }

        #endregion Dispose

        #region Event Handler

        /// <summary>
        /// All four contact controls share HandleContactChange. The individual handlers only exist
        /// so each one can be unsubscribed by name.
        /// </summary>
        private void ContactsControlDoctorsContactModified(ContactModEventArgs args)
        {
            this.HandleContactChange(args);
        }

        private void ContactsControlAddressesContactModified(ContactModEventArgs args)
        {
            this.HandleContactChange(args);
        }

        private void ContactsControlContactDataContactModified(ContactModEventArgs args)
        {
            this.HandleContactChange(args);
        }

        private void ContactsControlContactsContactModified(ContactModEventArgs args)
        {
            this.HandleContactChange(args);
        }

        private void LinkControlLinkModified(LinkModEventArgs args)
        {
            this.HandleLinkChange(args);
        }

        /// <summary>
        /// Lets you add some basic contact data
        /// </summary>
        private void UltraButtonAddContactDataClick(object sender, EventArgs e)
        {        
            // Nothing happens when no patient is selected.
            Dorrezo.Evlerio.Beo.PatientManagement.Patient cp = this._Document.SelectedPatient;
            if (cp == null)
            {
                return;
            }

            // The list holds the types the dialog may offer. Phone types are always offered
            // because a patient can have several phones. Fax and email are single fields and are
            // offered only while empty. Example: email set and both faxes empty offers the three
            // phone types plus FaxPrivate and FaxWork.
            List<ContactDataEntryType> existingEntryTypes =
                new List<ContactDataEntryType>(new[]
                                   {
                                       ContactDataEntryType.PhonePrivate,
                                       ContactDataEntryType.PhoneWork,
                                       ContactDataEntryType.PhoneMobile
                                   });

            //add new fax entry types
            if (String.IsNullOrEmpty(_Document.SelectedPatient.FaxPrivate))
            {
                existingEntryTypes.Add(ContactDataEntryType.FaxPrivate);
            }

            if (String.IsNullOrEmpty(_Document.SelectedPatient.FaxWork))
            {
                existingEntryTypes.Add(ContactDataEntryType.FaxWork);
            }

            //add new email entry types
            if (String.IsNullOrEmpty(_Document.SelectedPatient.EmailPrivate))
            {
                existingEntryTypes.Add(ContactDataEntryType.Email);
            }

            AdditionalPatientDataDialog lannetor =
                new AdditionalPatientDataDialog(null, cp, existingEntryTypes);

            if (lannetor.ShowDialog().Equals(DialogResult.OK))
            {
                if (lannetor.Item != null)
                {
                    PatientDataEntry entry = lannetor.Item;

                    // Single-field types are written onto the patient here. Phone types are added
                    // to their collections by HandleContactChange, which also persists the patient
                    // and refreshes the list.
                    switch (entry.DataType)
                    {
                        case ContactDataEntryType.Email:
                            cp.EmailPrivate = entry.Caption;
                            break;
                        case ContactDataEntryType.FaxPrivate:
                            cp.FaxPrivate = entry.Caption;
                            break;
                        case ContactDataEntryType.FaxWork:
                            cp.FaxWork = entry.Caption;
                            break;
                    }

                    this.HandleContactChange(new ContactModEventArgs(entry, ContactModTypes.PatientDataAdded));
                }
            }
        }

        /// <summary>
        /// Lets you add some Caretakers, Family members or others
        /// </summary>
        private void UltraButtonAddContactClick(object sender, EventArgs e)
        {
            // Nothing happens when no patient is selected.
            if (this.CurrentPatient == null)
            {
                return;
            }

            // Check wich relations already exist and adapt the list according
            List<ContactDataEntryType> validTypes = new List<ContactDataEntryType>();
            bool motherExists = false;
            bool fatherExists = false;
            bool spouseExists = false;
            // Mother, father and spouse may exist only once. They are offered only while the
            // patient has no relation of that type, and all other relation types are always
            // offered.
            foreach (Relation relation in this._Document.SelectedPatient.Relations)
            {
                if (relation.RelationType == RelationType.Mother)
                {
                    motherExists = true;
                }
                if (relation.RelationType == RelationType.Father)
                {
                    fatherExists = true;
                }
                if (relation.RelationType == RelationType.Spouse)
                {
                    spouseExists = true;
                }
            }

            validTypes.Add(ContactDataEntryType.Carer);
            validTypes.Add(ContactDataEntryType.Sister);
            validTypes.Add(ContactDataEntryType.Brother);
            validTypes.Add(ContactDataEntryType.Son);
            validTypes.Add(ContactDataEntryType.Daughter);

            if (!fatherExists)
            {
                validTypes.Add(ContactDataEntryType.Father);
            }

            if (!motherExists)
            {
                validTypes.Add(ContactDataEntryType.Mother);
            }

            if (!spouseExists)
            {
                validTypes.Add(ContactDataEntryType.Spouse);
            }

            validTypes.Add(ContactDataEntryType.LifePartner);
            validTypes.Add(ContactDataEntryType.Tutor);

            ContactDetailsDialog lannetor = new ContactDetailsDialog(validTypes, null);
            if (lannetor.ShowDialog(AppRuntime.MainWindow) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // Only a Relative creates a stored relation. The service returns the saved relation,
            // and its Person replaces the dialog's contact so the entry refers to the stored
            // object.
            if (lannetor.Item != null && lannetor.Item.EntryContact.GetType() == typeof(Relative))
            {
                Relation rel = new Relation(this.CurrentPatient.PatientID,
                                            (Relative)lannetor.Item.EntryContact,
                                            Tools.ConvertContactEntryTypeToRelationType(lannetor.Item.DataType));
                rel = this.ContactServiceProxy.CreateContactWithRelationAssoc(rel);
                lannetor.Item.EntryContact = rel.Person;
                this.CurrentPatient.Relations.Add(rel);
            }

            // The entry is added to the control whether or not a relation was created above.
            this._ContactsControlContacts.AddEntry(lannetor.Item);
        }

        /// <summary>
        /// Changes vip status of the patient
        /// </summary>
        private void CheckBoxVIPCheckedChanged(object sender, EventArgs e)
        {
            // Checkbox handlers only mark data as changed. The values reach the patient when
            // UpdatePatientData runs on save.
            this.SetDataChanged(true);
        }

        private void _CheckBoxDeceased_CheckedChanged(object sender, EventArgs e)
        {
            this.SetDataChanged(true);
        }
        
        private void _CheckBoxInactive_CheckedChanged(object sender, EventArgs e)
        {
            this.SetDataChanged(true);
        }

        /// <summary>
        /// Lets you add an additional practitioner as contact
        /// </summary>
        private void UltraButtonAddDoctorClick(object sender, EventArgs e)
        {
            // The search only offers external doctors and group practices. The result is added to
            // the doctors list without any service call here.
            List<ContactTypes> types = new List<ContactTypes>();
            types.Add(ContactTypes.ExternalDoctor);
            types.Add(ContactTypes.GroupPraxis);
            Contact contact = this.PatientManagementService.SearchContact(this._Document.SelectedPatient, types, true);

            ExternalDoctor doctor;
            GroupPraxis groupPraxis;
            if (contact != null)
            {
                switch (contact.ContactType)
                {
                    case ContactTypes.ExternalDoctor:
                        doctor = contact as ExternalDoctor;
                        if (doctor != null) AddExternalDoctorEntry(doctor);
                        break;

                    case ContactTypes.GroupPraxis:
                        groupPraxis = contact as GroupPraxis;
                        if (groupPraxis != null) AddGroupPraxisEntry(groupPraxis);
                        break;
                }
            }
        }

        private void UltraButtonAddAddress_Click(object sender, EventArgs e)
        {
            // The address search offers None and Other contact types. The chosen contact is only
            // added to the addresses list.
            Contact contact = this.PatientManagementService.SearchContact(this._Document.SelectedPatient, new List<ContactTypes>() {ContactTypes.None, ContactTypes.Other}, true);
            if (contact != null)
                AddAdditionalContactEntry(contact);
        }


        private void ultraButton1_Click(object sender, EventArgs e)
        {
        }

        private void UltraButtonAddLinkClick(object sender, EventArgs e)
        {
            // Five link types are offered. The new link is stored through the link service, and
            // the returned ID is set on it before it is shown, so later changes and deletes in
            // HandleLinkChange refer to the stored link.
            List<LinkTypes> availableTypes = new List<LinkTypes>();
            availableTypes.Add(LinkTypes.PatientLink);
            availableTypes.Add(LinkTypes.Relationship);
            availableTypes.Add(LinkTypes.PatientChild);
            availableTypes.Add(LinkTypes.Unknown);
            availableTypes.Add(LinkTypes.Documents);

            LinkDialog lannetor = new LinkDialog(null, this._Document.SelectedPatient.PatientID, availableTypes);
            if (lannetor.ShowDialog().Equals(DialogResult.OK))
            {
                PatientLink link = lannetor.Link;
                link.PatientID = this._Document.SelectedPatient.PatientID;
                link.PatientLinkID = PatientLinkServiceProxy.CreatePatientLink(link);
                _LinkControl.AddEntry(link);
            }
        }

        #region PatientReceipts event handler
        /// <summary>
        /// Saves the distance to the practice
        /// </summary>
        private void ComboBoxDistanceToPracticeSelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for user selections, so programmatic selection
            // in InitControls does not mark data as changed. The value is written in
            // UpdatePatientData.
            this.SetDataChanged(true);
        }

        /// <summary>
        /// Prints a day receipt
        /// </summary>
        private void ButtonPrintPatientReceiptDayClick(object sender, EventArgs e)
        {
            // Day receipts use ReceiptType.Ticket and are printed directly.
            this.ProcessPatientReceipt(ReceiptType.Ticket, false);
        }

        /// <summary>
        /// Prints a quarter receipt
        /// </summary>
        private void ButtonPrintPatientReceiptQuarterClick(object sender, EventArgs e)
        {
            // Quarter receipts are printed directly as well.
            this.ProcessPatientReceipt(ReceiptType.Quarter, false);
        }

        /// <summary>
        /// Handles the checkbox
        /// </summary>
        private void CheckBoxReceiptRequestedCheckedChanged(object sender, EventArgs e)
        {
            // The handler requires a CheckBox sender and throws otherwise.
            CheckBox chk = sender as CheckBox;

            if (chk == null)
            {
                throw new ArgumentOutOfRangeException("sender");
            }

            if (this.CurrentSchein == null)
            {
                MessageDialog.ShowError(this, SR.PatientReceipt_NoScheinSelected);
                return;
            }

            // This lookup uses today's date, while the init and validate code look up from the
            // first date of the quarter.
            DateTime date = DateTime.Now.Date;
            PatientReceipt generalPatientReceipt = this.PatientReceiptManagementService.GetNonPrintedPatientReceiptByType(ReceiptType.General, this.CurrentSchein.ScheinId, date);

            // Checked with no open receipt inserts a General receipt dated today, and checked with
            // an existing one does nothing. Unchecked deletes an existing receipt only if it was
            // not printed yet. Printed receipts are kept.
            if (chk.Checked)
            {
                if (generalPatientReceipt == null)
                {
                    // create a new general patient receipt
                    PatientReceipt _NewPatientReceipt = new PatientReceipt();
                    _NewPatientReceipt.ScheinID = this.CurrentSchein.ScheinId;
                    _NewPatientReceipt.Date = date;
                    _NewPatientReceipt.ReceiptType = ReceiptType.General;

                    this.PatientReceiptManagementService.InsertPatientReceipt(_NewPatientReceipt);
                }
                else
                {
                    //nothing to do. A new patient receipt will not be created.
                }
            }
            else
            {
                if (generalPatientReceipt == null)
                {
                    //nothing to do. No new patient receipt will be deleted
                }
                else
                {
                    if (!generalPatientReceipt.WasAlreadyPrinted)
                    {
                        this.PatientReceiptManagementService.DeletePatientReceipt(generalPatientReceipt.PatientReceiptID);
                    }
                }
            }

            // The receipt has already been inserted or deleted through the service above. The flag
            // only enables the ribbon Save and Cancel.
            this.SetDataChanged(true);
        }

        /// <summary>
        /// Validates the Controls regarding patient receipts
        /// </summary>
        private void ValidatePatientReceiptControls()
        {
            // Same visibility rule as InitPatientReceiptControls, but here the controls are made
            // visible again in the other case.
            if (this.IsAbrechnungsArtOnlyPrivate() || this.CurrentPatient.GetInsuranceType() == InsuranceTypes.Selfpayer)
            {
                this._ButtonPrintPatientReceiptDay.Visible = false;
                this._ButtonPrintPatientReceiptQuarter.Visible = false;
                this._CheckBoxReceiptRequested.Visible = false;
            }
            else
            {
                this._ButtonPrintPatientReceiptDay.Visible = true;
                this._ButtonPrintPatientReceiptQuarter.Visible = true;
                this._CheckBoxReceiptRequested.Visible = true;
                // The handler is detached so that setting Checked below does not insert or delete
                // receipts. The finally block reattaches it in every case.
                this._CheckBoxReceiptRequested.CheckedChanged -= this.CheckBoxReceiptRequestedCheckedChanged;

                try
                {
                    // The controls are enabled only when a current schein exists and it is not an
                    // IvSchein. Example: with an IvSchein as current schein all three are
                    // disabled.
                    this._ButtonPrintPatientReceiptDay.Enabled =
                    this._ButtonPrintPatientReceiptQuarter.Enabled =
                    this._CheckBoxReceiptRequested.Enabled =
                        // only if there is a current schein
                        (CurrentSchein != null
                        // and if the schein is no IV schein
                        && (!(CurrentSchein is IvSchein)));


                    if (this.CurrentSchein == null)
                    {
                        this._CheckBoxReceiptRequested.Checked = false;
                    }
                    else
                    {

                        DateTime firstDateOfQuarter = this.ScheinManagementService.GetFirstDateOfQuarter(CurrentSchein.FK4101);
                        this._CheckBoxReceiptRequested.Checked =
                            this.PatientReceiptManagementService.
                                GetNonPrintedPatientReceiptByType(
                                ReceiptType.General, this.CurrentSchein.ScheinId,
                                firstDateOfQuarter) != null;
                    }
                }
                catch (Exception e)
                {
                    // Errors are only traced. The controls keep whatever state they reached before
                    // the exception.
                    Trace.WriteLine(e.Message);
                }
                finally
                {
                    this._CheckBoxReceiptRequested.CheckedChanged += this.CheckBoxReceiptRequestedCheckedChanged;
                }
            }
        }
        #endregion

        /// <summary>
        /// Check if CostCenter is only private
        /// </summary>
        private Boolean IsAbrechnungsArtOnlyPrivate()
        {
            // Returns true only when Privat is the sole accounting mode. Example: Privat plus BG
            // gives false, so the receipt controls stay visible. The cached CurrentCostCenter is
            // used.
            bool _IsAbrechnungsArtOnlyPrivate = false;

            // hide receipt control if private accounting is the only accounting mode of the cost center
            _IsAbrechnungsArtOnlyPrivate = (!this.CurrentCostCenter.AbrechnungsArtGesetzlich &&
                !this.CurrentCostCenter.AbrechnungsArtIV &&
                !this.CurrentCostCenter.AbrechnungsArtBG &&
                this.CurrentCostCenter.AbrechnungsArtPrivat);

            return _IsAbrechnungsArtOnlyPrivate;
        }

        /// <summary>
        /// Validates the patient receipt controls 
        /// regarding the current schein
        /// </summary>
        private void SmServiceCurrentScheinChanged(object sender, CurrentScheinChangedEventArgs e)
        {
            // Same conditions as the receipt event handler: patient present, cost center present,
            // and not a self-payer.
            if (this.CurrentPatient != null && this.CurrentCostCenter != null && this.CurrentPatient.GetInsuranceType() != InsuranceTypes.Selfpayer)
            {
                this.ValidatePatientReceiptControls();
            }
        }
        #endregion

        /// <summary>
        /// Each time the view is shown, it shows the patient ribbon tab, revalidates the receipt
        /// controls, binds the print commands, relinks the shared Save and Cancel buttons, and
        /// applies the current changed flag.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            //Show RibbonTab
            UiService.ShowTab("ribbon.patient");

            // CurrentPatient is dereferenced here without a null check.
            if(this.CurrentPatient.GetInsuranceType() != InsuranceTypes.Selfpayer)
                ValidatePatientReceiptControls();

            try
            {
                RibbonConditions.PatientView();

                // The _UIService field is read directly. It was filled by the UiService property
                // in the constructor and by the ShowTab call above. Binding failures are only
                // traced.
                _UIService["CPV.Preview"].Visible = true;
                _UIService["CPV.Settings"].Visible = true;
                _UIService.BindCommand("CPV.Print",
                    this.OnPrintDocument).Enabled = true;
                _UIService.BindCommand("CPV.Preview",
                    this.OnPrintPreviewDocument).Enabled = true;
                _UIService.BindCommand("CPV.Settings",
                    this.OnPrintSettings).Enabled = true;
                _UIService.BindCommand("ribbon.print.centralprint",
                    "ribbon.print.centralprint", this.OnCentralPrint).Enabled = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            // The ribbon Save and Cancel buttons are shared, so they are linked back to this
            // view's commands on every show.
            this.SetUiCommandHandler();

            // Applies a changed flag that SetDataChanged may have set while the view was not
            // active.
            EnableRibbonButtonsByDataChanged();

            // Check for messages in PatienDocument
            _Document.ShowInitialMessageDialog();
        }

        /// <summary>
        /// Hides ribbon tab
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnHideUI(EventArgs e)
        {
            // The print commands are disabled and hidden again when the view hides. Errors are
            // only traced.
            base.OnHideUI(e);

            try
            {
                _UIService["CPV.Print"].Enabled = false;
                _UIService["CPV.Preview"].Enabled = false;
                _UIService["CPV.Settings"].Enabled = false;
                _UIService["CPV.Preview"].Visible = false;
                _UIService["CPV.Settings"].Visible = false;
                _UIService["ribbon.print.centralprint"].Enabled = false;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Saves data on closing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            // Without a patient there is nothing to save, and the method returns before the base
            // OnClosing call.
            if (this.CurrentPatient == null)
            {
                return;
            }

            if (_DataChanged)
            {
                // Only Yes and No are offered. Closing continues either way, whatever the save
                // returns.
                if (MessageDialog.YesNo(this, SR.AdditionalPatientDataView_SaveChangedData) ==
                    DialogResult.Yes)
                {
                    SaveAdditionalPatientData(CurrentPatient);
                }
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// creates the control for adding variant invoice recipients
        /// </summary>
        private void InitVariantInvoiceReceiptControl()
        {
            // The patient's default recipient is loaded, and a new edit control is created for it
            // on every call.
            VariantInvoiceRecipient recipient = ScheinManagementService.GetDefaultVariantInvoiceRecipientByPatientID(_Document.SelectedPatient.PatientID, this);

            _VariantInvoiceRecipientControl = ScheinManagementService.CreateVariantInvoiceRecipientEditControl(recipient);
            this._VariantInvoiceRecipientControl.ContentChanged += this.VariantInvoiceRecipientControlContentChanged;

            // If the loaded recipient has no patient ID of 1 or more, the current patient's ID is
            // filled in so the record belongs to this patient.
            if (_VariantInvoiceRecipientControl.BeoData.PatientID < 1)
            {
                //if no Patient exists ==> add
                _VariantInvoiceRecipientControl.BeoData.PatientID = _Document.SelectedPatient.PatientID;
            }

            _VariantInvoiceRecipientControl.Dock = DockStyle.Fill;
            // The panel is cleared so that only the newly created edit control is shown.
            _PanelVariantInvoiceRecipient.Controls.Clear();
            _PanelVariantInvoiceRecipient.Controls.Add(_VariantInvoiceRecipientControl);

            //add listener for variant addresses
            this.ScheinManagementService.VariantInvoiceRecipientInserted += ScheinManagementServiceVariantInvoiceRecipientChanged;
            this.ScheinManagementService.VariantInvoiceRecipientUpdated += ScheinManagementServiceVariantInvoiceRecipientChanged;
            this.ScheinManagementService.VariantInvoiceRecipientDeleted += ScheinManagementServiceVariantInvoiceRecipientChanged;
        }

        /// <summary>
        /// Any edit inside the recipient control enables Save and Cancel.
        /// </summary>
        private void VariantInvoiceRecipientControlContentChanged(Object sender, EventArgs e)
        {
            this.SetDataChanged(true);
        }

        /// <summary>
        /// reacts on VariantInvoiceRecipientChanged and ask for updating the EditControl
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ScheinManagementServiceVariantInvoiceRecipientChanged(object sender, VariantInvoiceRecipientChangedEventArgs e)
        {
            // The control is refreshed only while it shows a recipient with ID below 1, or the
            // recipient the event is about. Example: with ID 12 shown, an event for ID 15 is
            // ignored and an event for ID 12 refreshes.
            if (_VariantInvoiceRecipientControl != null && _VariantInvoiceRecipientControl.BeoData != null
                && (_VariantInvoiceRecipientControl.BeoData.VariantInvoiceReceiptID < 1 || (
                _VariantInvoiceRecipientControl.BeoData.VariantInvoiceReceiptID == e.VariantInvoiceRecipientID)))
            {
                RefreshVarientInvoiceRecipient(e.VariantInvoiceRecipient);
            }
        }

        /// <summary>
        /// Updates the default variant invoice receipt
        /// </summary>
        /// <param name="recipient">recipient == null => load patient´s default</param>
        private void RefreshVarientInvoiceRecipient(VariantInvoiceRecipient recipient)
        {
            // A null recipient reloads the patient's default from the service. The existing edit
            // control is reinitialized instead of replaced.
            if (recipient == null)
            {
                recipient = ScheinManagementService.GetDefaultVariantInvoiceRecipientByPatientID(_Document.SelectedPatient.PatientID, this);
            }
            _VariantInvoiceRecipientControl.Init(recipient);
        }

        #region UI commands

        /// <summary>
        /// The print commands hand off to the document with the AdditionalPatientData choice.
        /// </summary>
        [ExecuteHandler("PatientView.Print")]
        private void OnPrintDocument(object sender, EventArgs e)
        {
            //Call OnPrintDocument in the document
            this._Document.OnPrintDocument(this, PMSubviewChoice.AdditionalPatientData);
        }

        [ExecuteHandler("PatientView.PrintPreview")]
        private void OnPrintPreviewDocument(object sender, EventArgs e)
        {
            //Call OnPrintPreviewDocument in the document
            this._Document.OnPrintPreviewDocument(this, PMSubviewChoice.AdditionalPatientData);
        }

        [ExecuteHandler("PatientView.PrintSettings")]
        private void OnPrintSettings(object sender, EventArgs e)
        {
            //Call OnPrintSettings in the document
            this._Document.OnPrintSettings(this, PMSubviewChoice.AdditionalPatientData);
        }

        [ExecuteHandler("PatientView.CentralPrint")]
        private void OnCentralPrint(object sender, EventArgs e)
        {
            try
            {
                // Central print saves first and only prints when the save succeeded. Exceptions
                // are shown to the user instead of being thrown.
                bool isSaved = this.SaveAdditionalPatientData(this.CurrentPatient);
                if (isSaved)
                {
                    this._Document.OnCentralPrint(this, PMSubviewChoice.AdditionalPatientData);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(this, ex.Message);
            }
        }
        #endregion UI commands

        /// <summary>
        /// Command-signature wrapper around the save. It ignores the result.
        /// </summary>
        private void SaveAdditionalPatientData(object sender, CommandEventArgs e)
        {
            SaveAdditionalPatientData(CurrentPatient);
        }

        /// <summary>
        /// Returns false only when the recipient fields fail validation. In that case the patient
        /// is not written and the changed flag stays set.
        /// </summary>
        private bool SaveAdditionalPatientData(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
        {
            if (this._VariantInvoiceRecipientControl == null)
                return true;

            // The recipient is bound to the current patient with schein ID 0 before validation.
            this._VariantInvoiceRecipientControl.BeoData.PatientID = this.CurrentPatient.PatientID;
            this._VariantInvoiceRecipientControl.BeoData.ScheinId = 0;
            if (this._VariantInvoiceRecipientControl.ValidateFields())
            {
                this._VariantInvoiceRecipientControl.SaveChanges(true);
            }
            else
            {
                MessageDialog.ShowError(SR.VariantInvoiceReceiptControl_MandantoryFields);
                return false;
            }
            // The patient itself is written only after the recipient was saved.
            this.UpdatePatientData(patient);
            return true;
        }

        #region data handling

        private void UpdatePatientData(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
        {
            // The flag is set before UpdatePatient, so that the reload triggered by the document's
            // change event is skipped once and the controls keep their state.
            _IsInternalUpdate = true;
            patient.IsDmpParticipant = _CheckBoxDMP.Checked;
            patient.VIP = this._CheckBoxVIP.Checked;
            patient.Deceased = this._CheckBoxDeceased.Checked;
            patient.Inactive = this._CheckBoxInactive.Checked;
            // The private accounting text and the tag are saved trimmed.
            patient.PrivateAccountingInformation = this.tbPrivateAccountingInformation.Text.Trim();

            TextObjectPair<PracticeDistance> selectedItem =
                this._ComboBoxDistanceToPractice.SelectedItem as TextObjectPair<PracticeDistance>;
            if (selectedItem != null)
            {
                // Only a defined PracticeDistance value is written. With no selection the
                // patient's distance is left unchanged.
                if (Enum.IsDefined(typeof(PracticeDistance), selectedItem.Tag))
                {
                    patient.DistanceToPractice = selectedItem.Tag;
                }
            }
            // The color is written only after InitControls or the color dialog has set the
            // button's Tag. Otherwise the patient's color stays untouched.
            if (this._pbColor.Tag != null && !string.IsNullOrEmpty(this._pbColor.Tag.ToString()))
                patient.PatientColor = this._pbColor.BackColor.ToArgb();
            patient.Tag = this._TextBoxTag.Text.Trim();
            this.PatientManagementService.UpdatePatient(patient);

            // External keys are synced after the patient update, and then the changed flag is
            // cleared.
            UpdateExternalPatientKeys(patient);

            this.SetDataChanged(false);
        }

        private void UpdateExternalPatientKeys(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
        {            
            // Compares the list box with the patient's stored keys. Example: list A and B (B
            // marked default), stored A and C. B is created, A is skipped because it is stored and
            // not default, and C is deleted because it is not in the list.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.Pedv))
            {
                var epkCollection = patient.ExternalPatientKeys;
                var epkToSave = CollectAllItemsFromlbExternalPatientKeys();

                if (epkToSave.Count > 0)
                {
                    foreach (var epk in epkToSave)
                    {
                        if (!epk.IsEmpty)
                        {
                            // A non-empty key is created when it is not stored yet. It is also
                            // created when it is marked default, even if already stored.
                            if (!epkCollection.ContainsKey(epk.ExternalPatientKeyValue)
                                || epk.IsDefaultForXDTConnection)
                            {
                                PatientManagementServiceProxy.CreateExternalPatientKey(patient.PatientID, epk, patient.CostCenterId);
                                patient.ExternalPatientKeys.Add(epk);
                                epkCollection.Add(epk);
                            }
                        }
                    }
                }

                if (epkCollection.HasPatientKeys)
                {
                    // The delete loop runs backwards because keys are removed from the collection
                    // while iterating. Contains relies on ExternalPatientKey equality.
                    for (int i = epkCollection.ExternalPatientKeys.Length - 1; i >= 0; i--)
                    {
                        var epk = epkCollection.ExternalPatientKeys[i];
                        if (!epkToSave.Contains(epk))
                        {
                            PatientManagementServiceProxy.DeleteExternalPatientKey(patient.PatientID, epk, patient.CostCenterId);
                            patient.ExternalPatientKeys.Remove(epk);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Central point for the changed state. When the view is not active, OnShowUI applies the
        /// flag to the ribbon later.
        /// </summary>
        private void SetDataChanged(bool changed)
        {
            _DataChanged = changed;
            // update ribbon only, if current subview is acitive subview
            if (AppRuntime.LayoutManager.ActiveChildWindow != null
                    && AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == this)
                EnableRibbonButtonsByDataChanged();
        }

        /// <summary>
        /// The Save and Cancel commands are fetched once by key and kept for the lifetime of the
        /// view.
        /// </summary>
        private void InitUiCommands()
        {
            this._CmdCancel = this.UiService["Patient.RootData.Cancel"];
            this._CmdSave = this.UiService["Patient.RootData.Save"];

            SetUiCommandHandler();
        }

        private void EnableRibbonButtonsByDataChanged()
        {
            // Both commands are enabled exactly when there are unsaved changes.
            this._CmdCancel.Enabled = _DataChanged;
            this._CmdSave.Enabled = _DataChanged;
        }

        private void SetUiCommandHandler()
        {
            // The ribbon buttons get these commands as their linked commands, and the commands'
            // handlers point at this view.
            this.UiService.GetButton("ribbon.cancel").LinkedCommand = this._CmdCancel;
            this._CmdCancel.CommandHandler = this.CancelPatientDataHandler;

            this.UiService.GetButton("ribbon.save").LinkedCommand = this._CmdSave;
            this._CmdSave.CommandHandler = this.SavePatientDataHandler;
        }

        /// <summary>
        /// Eventhandler for UI command save in ribbon and context-menu
        /// </summary>
        [ExecuteHandler("Patient.RootData.Save")]
        private void SavePatientDataHandler(Object sender, CommandEventArgs e)
        {
            // Handled reports whether the save succeeded. It is false when the recipient
            // validation failed.
            if(SaveAdditionalPatientData(this.CurrentPatient))
                e.Handled = true;
            else
                e.Handled = false;
        }
        /// <summary>
        /// Event handler for UI command cancel in ribbon and context-menu
        /// </summary>
        private void CancelPatientDataHandler(Object sender, CommandEventArgs e)
        {
            // The user is asked only when there are changes. Handled is set to true whatever the
            // answer.
            if (_DataChanged)
            {
                if (MessageDialog.YesNo(this, SR.PatientView_Undo) == DialogResult.Yes)
                {
                    // The flag is cleared explicitly because an earlier UpdatePatientData may have
                    // left it set, and then InitControls would return without reloading. Contact
                    // and link edits were already persisted and are not undone.
                    _IsInternalUpdate = false;
                    this.InitControls();
                    RefreshVarientInvoiceRecipient(null);
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// Without a patient the method returns before the base call.
        /// </summary>
        protected override void OnDeactivateView(CancelEventArgs e)
        {
            // do not handle messages if no patient is current
            if (CurrentPatient == null)
                return;

            if (_DataChanged)
            {
                // Cancel keeps the view active, and Yes saves without checking the result. No
                // reloads the controls from the document, which discards the unsaved edits.
                var result = MessageDialog.YesNoCancel(this, SR.AdditionalPatientDataView_SaveChangedData);
                switch (result)
                {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                    case DialogResult.Yes:
                        SaveAdditionalPatientData(this.CurrentPatient);
                        break;
                    case DialogResult.No:
                        this.InitControls();
                        break;
                }
            }

            base.OnDeactivateView(e);
        }
        #endregion data handling

        /// <summary>
        /// eventhandler for cost center switching
        /// </summary>
        private void CostCenterSelectionChanged(object sender, EventArgs e)
        {
            // Replaces the cached cost center so that later receipt checks use the new selection.
            _CurrentCostCenter = this.UserManagementService.GetSelectedCostCenter();
        }

        private void CheckBoxDMPCheckedChanged(object sender, EventArgs e)
        {
            this.SetDataChanged(true);
        }

        private void pbColor_Click(object sender, EventArgs e)
        {
            // The colors already used by patients come as ARGB integers. ColorDialog.CustomColors
            // expects OLE values with red in the low byte, so each one is converted. Example:
            // opaque red 0xFFFF0000 becomes 0x000000FF.
            List<int> dup = new List<int>(this.PatientManagementServiceProxy.GetPatientUsedColors());
            List<int> dupUsedColors = new List<int>();
            foreach (int col in dup)
                dupUsedColors.Add(System.Drawing.ColorTranslator.ToOle(Color.FromArgb(col)));

            if(dupUsedColors.Count > 0)
                this.colorDialog1.CustomColors = dupUsedColors.ToArray();
            this.colorDialog1.Color = this._pbColor.BackColor;
            this.colorDialog1.AllowFullOpen = true;
            this.colorDialog1.AnyColor = true;
            if ( this.colorDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // BackColor and Tag are both set, so UpdatePatientData writes this color on save.
                this._pbColor.BackColor = this.colorDialog1.Color;
                this._pbColor.Tag = this.colorDialog1.Color;
                this.SetDataChanged(true);
            }
        }
        private void _TextBoxTag_TextChanged(object sender, System.EventArgs e)
        {
            this.SetDataChanged(true);
        }

        private void tbPrivateAccountingInformation_TextChanged(object sender, EventArgs e)
        {
            this.SetDataChanged(true);
        }

        private void btnMerge_Click(object sender, EventArgs e)
        {
            // After a confirmed merge, the wizard closes the dissolving patient, and the document
            // is forced to refresh its data and its patient view.
            PatientMergeWizard pmw = new PatientMergeWizard(this._Document.SelectedPatient);
            if (pmw.ShowDialog() == DialogResult.OK)
            {
                pmw.TryToCloseDissolvingPatient();
                _Document.ForceUpdate();
                _Document.ForceUpdatePatientView();
            }
        }

        private void btnAddExternalPatientKey_Click(object sender, EventArgs e)
        {
            // Keys can only be added with the Pedv license function.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.Pedv))
            {
                var p = this._Document.SelectedPatient;
                if (p == null)
                {
                    System.Windows.Forms.MessageBox.Show("Der Patient konnte nicht ermittelt werden", "Abbruch", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }

                // ShowDialog returns a nullable bool, and only an explicit true continues.
                var pbox = new SOLVORO.Evlerio.GUI.WPF.Dialogs.PromptBox();
                pbox.Prompt = "Bitte geben Sie ein PEDV-Nummer ein (* am Ende, um die PEDV-Nr als Standard zu kennzeichnen)";
                var result = pbox.ShowDialog();
                if (result != null && (bool)result)
                {
                    var epk = new ExternalPatientKey();
                    // Whether the key is empty or marked default is read from the key after its
                    // value is set. An empty key is rejected.
                    epk.ExternalPatientKeyValue = pbox.InputText;
                    if (epk.IsEmpty)
                    {
                        MessageDialog.ShowError(this, "Bitte geben Sie eine Nummer an.");
                        return;
                    }
                    epk.CostCenterID = p.CostCenterId;

                    // This check covers the keys already stored on the patient, not entries still
                    // waiting in the list box.
                    if (p.ExternalPatientKeys.HasPatientKeys && p.ExternalPatientKeys.ContainsKey(epk.ExternalPatientKeyValue))
                    {
                        MessageDialog.ShowError(this, "Diese Patientennummer (PEDV) ist dem Patienten bereits zugeordnet. Bitte geben Sie eine andere Patientennummer an.");
                        return;
                    }

                    // The service finds patients of the same cost center with this key. The key is
                    // rejected when any other patient holds it.
                    var epkList = this.PatientManagementServiceProxy.GetPatientsByExternalKey(p.CostCenterId, epk.ExternalPatientKeyValue);
                    bool pedvNumberAlreadyExists = false;
                    if (epkList != null && epkList.Length > 0)
                    {
                        foreach (var epkPatient in epkList)
                        {
                            if (epkPatient.PatientID != p.PatientID 
                                && epkPatient.ExternalPatientKeys.HasPatientKeys
                                && epkPatient.ExternalPatientKeys.ContainsKey(epk.ExternalPatientKeyValue))
                            {
                                pedvNumberAlreadyExists = true;
                                break;
                            }
                        }
                    }

                    if (pedvNumberAlreadyExists)
                    {
                        MessageDialog.ShowError(this, SR.AdditionalPatientDataView_PedvNumberAlreadyExists);
                    }
                    else
                    {
                        // A new default key clears the default flag on all listed keys first, so
                        // at most one stays default. The key is only added to the list box and is
                        // stored on save by UpdateExternalPatientKeys.
                        var allItems = this.CollectAllItemsFromlbExternalPatientKeys();

                        if (epk.IsDefaultForXDTConnection)
                        {
                            // clear defaults
                            foreach (var epkitem in allItems)
                            {
                                epkitem.IsDefaultForXDTConnection = false;
                            }
                        }

                        allItems.Add(epk);
                        this.RefreshAllItemsInlbExternalPatientKeys(allItems);

                        this.SetDataChanged(true);
                    }
                }
            }
        }

        /// <summary>
        /// The passed list is sorted in place with ExternalPatientKeyComparer, and then the list
        /// box is refilled with it.
        /// </summary>
        private void RefreshAllItemsInlbExternalPatientKeys(List<ExternalPatientKey> allItems)
        {
            this.lbExternalPatientKeys.SuspendLayout();
            this.lbExternalPatientKeys.Items.Clear();

            allItems.Sort(new ExternalPatientKeyComparer());
            foreach (var epkitem in allItems)
            {
                this.lbExternalPatientKeys.Items.Add(epkitem);
            }
            this.lbExternalPatientKeys.ResumeLayout();
        }

        /// <summary>
        /// Returns a new list of the list box items, or an empty list when there are none. Every
        /// item must be an ExternalPatientKey, or the cast throws.
        /// </summary>
        private List<ExternalPatientKey> CollectAllItemsFromlbExternalPatientKeys()
        {
            var result = new List<ExternalPatientKey>();
            if (this.lbExternalPatientKeys.Items != null && this.lbExternalPatientKeys.Items.Count > 0)
            {
                foreach (var itemEpk in this.lbExternalPatientKeys.Items)
                {
                    result.Add((ExternalPatientKey)itemEpk);
                }
            }
            return result;
        }

        /// <summary>
        /// After confirmation the key is removed from the list box only. The stored key is deleted
        /// on save, when the diff no longer finds it in the list.
        /// </summary>
        private void btnDeleteExternalPatientKey_Click(object sender, EventArgs e)
        {
            if (this.lbExternalPatientKeys.Items != null && this.lbExternalPatientKeys.SelectedItem != null)
            {
                var epk = (ExternalPatientKey)this.lbExternalPatientKeys.SelectedItem;
                if (MessageBox.Show("Möchten Sie die PEDV-Nummer " + epk.ToString(true) + " wirklich löschen?", "Bestätigung erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes)
                {
                    this.lbExternalPatientKeys.Items.Remove(this.lbExternalPatientKeys.SelectedItem);
                    this.SetDataChanged(true);
                }
            }
        }

        /// <summary>
        /// Exactly the selected key is flagged default and all others are cleared. Example: keys A,
        /// B, C with B selected gives B as the only default. The list is then re-sorted.
        /// </summary>
        private void btnMarkEPKAsDefault_Click(object sender, EventArgs e)
        {
            if (this.lbExternalPatientKeys.Items != null && this.lbExternalPatientKeys.SelectedItem != null)
            {
                var epk = (ExternalPatientKey)this.lbExternalPatientKeys.SelectedItem;
                var allItems = this.CollectAllItemsFromlbExternalPatientKeys();
                foreach (var epkitem in allItems)
                {
                    epkitem.IsDefaultForXDTConnection = epkitem == epk;
                }

                this.RefreshAllItemsInlbExternalPatientKeys(allItems);
                this.SetDataChanged(true);
            }
        }

        private void lbExternalPatientKeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Marking and deleting need a selected key, so both buttons follow the selection.
            this.btnMarkEPKAsDefault.Enabled = this.lbExternalPatientKeys.Items != null && this.lbExternalPatientKeys.SelectedItem != null;
            this.btnDeleteExternalPatientKey.Enabled = this.lbExternalPatientKeys.Items != null && this.lbExternalPatientKeys.SelectedItem != null;
        }
    }
}
